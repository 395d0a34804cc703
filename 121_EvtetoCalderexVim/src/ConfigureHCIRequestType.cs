namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using Evteto.Calderex.Vim;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ConfigureHCIRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ClusterComputeResourceHCIConfigSpec clusterSpecField;
        
        private ClusterComputeResourceHostConfigurationInput[] hostInputsField;
        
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
        public ClusterComputeResourceHCIConfigSpec clusterSpec {
            get {
                return this.clusterSpecField;
            }
            set {
                this.clusterSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hostInputs", Order=2)]
        public ClusterComputeResourceHostConfigurationInput[] hostInputs {
            get {
                return this.hostInputsField;
            }
            set {
                this.hostInputsField = value;
            }
        }
    }
}
