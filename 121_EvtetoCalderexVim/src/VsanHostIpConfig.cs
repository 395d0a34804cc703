using System.ServiceModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanHostIpConfig : DynamicData {
        
        private string upstreamIpAddressField;
        
        private string downstreamIpAddressField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string upstreamIpAddress {
            get {
                return this.upstreamIpAddressField;
            }
            set {
                this.upstreamIpAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string downstreamIpAddress {
            get {
                return this.downstreamIpAddressField;
            }
            set {
                this.downstreamIpAddressField = value;
            }
        }
    }
}
