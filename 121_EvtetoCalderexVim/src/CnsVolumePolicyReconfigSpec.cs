namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class CnsVolumePolicyReconfigSpec : DynamicData {
        
        private CnsVolumeId volumeIdField;
        
        private VirtualMachineProfileSpec[] profileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CnsVolumeId volumeId {
            get {
                return this.volumeIdField;
            }
            set {
                this.volumeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("profile", Order=1)]
        public VirtualMachineProfileSpec[] profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
    }
}
