namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using Evteto.Calderex.Vim;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterComputeResourceHostConfigurationInput : DynamicData {
        
        private ManagedObjectReference hostField;
        
        private ClusterComputeResourceHostVmkNicInfo[] hostVmkNicsField;
        
        private bool allowedInNonMaintenanceModeField;
        
        private bool allowedInNonMaintenanceModeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hostVmkNics", Order=1)]
        public ClusterComputeResourceHostVmkNicInfo[] hostVmkNics {
            get {
                return this.hostVmkNicsField;
            }
            set {
                this.hostVmkNicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool allowedInNonMaintenanceMode {
            get {
                return this.allowedInNonMaintenanceModeField;
            }
            set {
                this.allowedInNonMaintenanceModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowedInNonMaintenanceModeSpecified {
            get {
                return this.allowedInNonMaintenanceModeFieldSpecified;
            }
            set {
                this.allowedInNonMaintenanceModeFieldSpecified = value;
            }
        }
    }
}
