namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using Evteto.Calderex.Vim;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PlacementSpec : DynamicData {
        
        private VirtualMachineMovePriority priorityField;
        
        private bool priorityFieldSpecified;
        
        private ManagedObjectReference vmField;
        
        private VirtualMachineConfigSpec configSpecField;
        
        private VirtualMachineRelocateSpec relocateSpecField;
        
        private ManagedObjectReference[] hostsField;
        
        private ManagedObjectReference[] datastoresField;
        
        private ManagedObjectReference[] storagePodsField;
        
        private bool disallowPrerequisiteMovesField;
        
        private bool disallowPrerequisiteMovesFieldSpecified;
        
        private ClusterRuleInfo[] rulesField;
        
        private string keyField;
        
        private string placementTypeField;
        
        private VirtualMachineCloneSpec cloneSpecField;
        
        private string cloneNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VirtualMachineMovePriority priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prioritySpecified {
            get {
                return this.priorityFieldSpecified;
            }
            set {
                this.priorityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VirtualMachineConfigSpec configSpec {
            get {
                return this.configSpecField;
            }
            set {
                this.configSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VirtualMachineRelocateSpec relocateSpec {
            get {
                return this.relocateSpecField;
            }
            set {
                this.relocateSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=4)]
        public ManagedObjectReference[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("datastores", Order=5)]
        public ManagedObjectReference[] datastores {
            get {
                return this.datastoresField;
            }
            set {
                this.datastoresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("storagePods", Order=6)]
        public ManagedObjectReference[] storagePods {
            get {
                return this.storagePodsField;
            }
            set {
                this.storagePodsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool disallowPrerequisiteMoves {
            get {
                return this.disallowPrerequisiteMovesField;
            }
            set {
                this.disallowPrerequisiteMovesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowPrerequisiteMovesSpecified {
            get {
                return this.disallowPrerequisiteMovesFieldSpecified;
            }
            set {
                this.disallowPrerequisiteMovesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("rules", Order=8)]
        public ClusterRuleInfo[] rules {
            get {
                return this.rulesField;
            }
            set {
                this.rulesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string placementType {
            get {
                return this.placementTypeField;
            }
            set {
                this.placementTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public VirtualMachineCloneSpec cloneSpec {
            get {
                return this.cloneSpecField;
            }
            set {
                this.cloneSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string cloneName {
            get {
                return this.cloneNameField;
            }
            set {
                this.cloneNameField = value;
            }
        }
    }
}
