using System.ServiceModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanDataEfficiencyConfigEx : VsanDataEfficiencyConfig {
        
        private string dedupStoreUuidField;
        
        private bool dedupPausedField;
        
        private bool dedupPausedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dedupStoreUuid {
            get {
                return this.dedupStoreUuidField;
            }
            set {
                this.dedupStoreUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool dedupPaused {
            get {
                return this.dedupPausedField;
            }
            set {
                this.dedupPausedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dedupPausedSpecified {
            get {
                return this.dedupPausedFieldSpecified;
            }
            set {
                this.dedupPausedFieldSpecified = value;
            }
        }
    }
}
