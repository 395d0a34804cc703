namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using Evteto.Calderex.Vim;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterComputeResourceDvsProfile : DynamicData {
        
        private string dvsNameField;
        
        private ManagedObjectReference dvSwitchField;
        
        private string[] pnicDevicesField;
        
        private ClusterComputeResourceDvsProfileDVPortgroupSpecToServiceMapping[] dvPortgroupMappingField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dvsName {
            get {
                return this.dvsNameField;
            }
            set {
                this.dvsNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference dvSwitch {
            get {
                return this.dvSwitchField;
            }
            set {
                this.dvSwitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pnicDevices", Order=2)]
        public string[] pnicDevices {
            get {
                return this.pnicDevicesField;
            }
            set {
                this.pnicDevicesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dvPortgroupMapping", Order=3)]
        public ClusterComputeResourceDvsProfileDVPortgroupSpecToServiceMapping[] dvPortgroupMapping {
            get {
                return this.dvPortgroupMappingField;
            }
            set {
                this.dvPortgroupMappingField = value;
            }
        }
    }
}
