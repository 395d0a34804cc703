using System.ServiceModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanHostIpConfigEx : VsanHostIpConfig {
        
        private string upstreamIpV6AddressField;
        
        private string downstreamIpV6AddressField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string upstreamIpV6Address {
            get {
                return this.upstreamIpV6AddressField;
            }
            set {
                this.upstreamIpV6AddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string downstreamIpV6Address {
            get {
                return this.downstreamIpV6AddressField;
            }
            set {
                this.downstreamIpV6AddressField = value;
            }
        }
    }
}
