namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using Evteto.Calderex.Vim;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterComputeResourceDvsProfileDVPortgroupSpecToServiceMapping : DynamicData {
        
        private DVPortgroupConfigSpec dvPortgroupSpecField;
        
        private ManagedObjectReference dvPortgroupField;
        
        private string serviceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DVPortgroupConfigSpec dvPortgroupSpec {
            get {
                return this.dvPortgroupSpecField;
            }
            set {
                this.dvPortgroupSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference dvPortgroup {
            get {
                return this.dvPortgroupField;
            }
            set {
                this.dvPortgroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }
    }
}
