using System.ServiceModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class ResyncIopsInfo : DynamicData {
        
        private int resyncIopsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int resyncIops {
            get {
                return this.resyncIopsField;
            }
            set {
                this.resyncIopsField = value;
            }
        }
    }
}
