using System.ServiceModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class KmipServerSpecWrappingRotationIntervalKeySpec : KmipServerSpecKeySpec {
        
        private int rotationIntervalField;
        
        private bool rotationIntervalFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int rotationInterval {
            get {
                return this.rotationIntervalField;
            }
            set {
                this.rotationIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rotationIntervalSpecified {
            get {
                return this.rotationIntervalFieldSpecified;
            }
            set {
                this.rotationIntervalFieldSpecified = value;
            }
        }
    }
}
