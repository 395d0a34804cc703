namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using Evteto.Calderex.Vim;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterComputeResourceVCProfile : DynamicData {
        
        private ClusterConfigSpecEx clusterSpecField;
        
        private string evcModeKeyField;
        
        private string evcGraphicsModeKeyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClusterConfigSpecEx clusterSpec {
            get {
                return this.clusterSpecField;
            }
            set {
                this.clusterSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string evcModeKey {
            get {
                return this.evcModeKeyField;
            }
            set {
                this.evcModeKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string evcGraphicsModeKey {
            get {
                return this.evcGraphicsModeKeyField;
            }
            set {
                this.evcGraphicsModeKeyField = value;
            }
        }
    }
}
