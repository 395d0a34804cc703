namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using Evteto.Calderex.Vim;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterComputeResourceHCIConfigSpec : DynamicData {
        
        private ClusterComputeResourceDvsProfile[] dvsProfField;
        
        private ClusterComputeResourceHostConfigurationProfile hostConfigProfileField;
        
        private SDDCBase vSanConfigSpecField;
        
        private ClusterComputeResourceVCProfile vcProfField;
        
        [System.Xml.Serialization.XmlElementAttribute("dvsProf", Order=0)]
        public ClusterComputeResourceDvsProfile[] dvsProf {
            get {
                return this.dvsProfField;
            }
            set {
                this.dvsProfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ClusterComputeResourceHostConfigurationProfile hostConfigProfile {
            get {
                return this.hostConfigProfileField;
            }
            set {
                this.hostConfigProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SDDCBase vSanConfigSpec {
            get {
                return this.vSanConfigSpecField;
            }
            set {
                this.vSanConfigSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ClusterComputeResourceVCProfile vcProf {
            get {
                return this.vcProfField;
            }
            set {
                this.vcProfField = value;
            }
        }
    }
}
