namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using Evteto.Calderex.Vim;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ValidateHCIConfigurationRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ClusterComputeResourceHCIConfigSpec hciConfigSpecField;
        
        private ManagedObjectReference[] hostsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ClusterComputeResourceHCIConfigSpec hciConfigSpec {
            get {
                return this.hciConfigSpecField;
            }
            set {
                this.hciConfigSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=2)]
        public ManagedObjectReference[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
    }
}
