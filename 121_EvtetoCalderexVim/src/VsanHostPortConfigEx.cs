using System.ServiceModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanHostPortConfigEx : VsanHostConfigInfoNetworkInfoPortConfig {
        
        private string[] trafficTypesField;
        
        [System.Xml.Serialization.XmlElementAttribute("trafficTypes", Order=0)]
        public string[] trafficTypes {
            get {
                return this.trafficTypesField;
            }
            set {
                this.trafficTypesField = value;
            }
        }
    }
}
