using System.ServiceModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanHostDiskMapInfo : DynamicData {
        
        private VsanHostDiskMapping mappingField;
        
        private bool mountedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanHostDiskMapping mapping {
            get {
                return this.mappingField;
            }
            set {
                this.mappingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool mounted {
            get {
                return this.mountedField;
            }
            set {
                this.mountedField = value;
            }
        }
    }
}
