using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanObjectIdentityAndHealth : DynamicData {
        
        private VsanObjectIdentity[] identitiesField;
        
        private VsanObjectOverallHealth healthField;
        
        private VsanObjectSpaceSummary[] spaceSummaryField;
        
        private string rawDataField;
        
        [System.Xml.Serialization.XmlElementAttribute("identities", Order=0)]
        public VsanObjectIdentity[] identities {
            get {
                return this.identitiesField;
            }
            set {
                this.identitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanObjectOverallHealth health {
            get {
                return this.healthField;
            }
            set {
                this.healthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("spaceSummary", Order=2)]
        public VsanObjectSpaceSummary[] spaceSummary {
            get {
                return this.spaceSummaryField;
            }
            set {
                this.spaceSummaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string rawData {
            get {
                return this.rawDataField;
            }
            set {
                this.rawDataField = value;
            }
        }
    }
}
