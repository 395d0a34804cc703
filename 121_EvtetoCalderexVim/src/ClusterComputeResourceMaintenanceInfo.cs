namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using Evteto.Calderex.Vim;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterComputeResourceMaintenanceInfo : DynamicData {
        
        private string partialMMIdField;
        
        private ClusterComputeResourceHostEvacuationInfo[] hostEvacInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string partialMMId {
            get {
                return this.partialMMIdField;
            }
            set {
                this.partialMMIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hostEvacInfo", Order=1)]
        public ClusterComputeResourceHostEvacuationInfo[] hostEvacInfo {
            get {
                return this.hostEvacInfoField;
            }
            set {
                this.hostEvacInfoField = value;
            }
        }
    }
}
