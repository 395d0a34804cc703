namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using Evteto.Calderex.Vim;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterComputeResourceHostVmkNicInfo : DynamicData {
        
        private HostVirtualNicSpec nicSpecField;
        
        private string serviceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostVirtualNicSpec nicSpec {
            get {
                return this.nicSpecField;
            }
            set {
                this.nicSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
