using System.ServiceModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanDataEfficiencyConfig : DynamicData {
        
        private bool dedupEnabledField;
        
        private bool compressionEnabledField;
        
        private bool compressionEnabledFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool dedupEnabled {
            get {
                return this.dedupEnabledField;
            }
            set {
                this.dedupEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool compressionEnabled {
            get {
                return this.compressionEnabledField;
            }
            set {
                this.compressionEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool compressionEnabledSpecified {
            get {
                return this.compressionEnabledFieldSpecified;
            }
            set {
                this.compressionEnabledFieldSpecified = value;
            }
        }
    }
}
