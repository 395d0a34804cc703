using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanIscsiLUNSpec : VsanIscsiLUNCommonInfo {
        
        private VirtualMachineProfileSpec storagePolicyField;
        
        private int newLunIdField;
        
        private bool newLunIdFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VirtualMachineProfileSpec storagePolicy {
            get {
                return this.storagePolicyField;
            }
            set {
                this.storagePolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int newLunId {
            get {
                return this.newLunIdField;
            }
            set {
                this.newLunIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool newLunIdSpecified {
            get {
                return this.newLunIdFieldSpecified;
            }
            set {
                this.newLunIdFieldSpecified = value;
            }
        }
    }
}
