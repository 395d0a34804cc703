using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VimClusterVSANPreferredFaultDomainInfo : DynamicData {
        
        private string preferredFaultDomainNameField;
        
        private string preferredFaultDomainIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string preferredFaultDomainName {
            get {
                return this.preferredFaultDomainNameField;
            }
            set {
                this.preferredFaultDomainNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string preferredFaultDomainId {
            get {
                return this.preferredFaultDomainIdField;
            }
            set {
                this.preferredFaultDomainIdField = value;
            }
        }
    }
}
