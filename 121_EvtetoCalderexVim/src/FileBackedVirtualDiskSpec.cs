namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class FileBackedVirtualDiskSpec : VirtualDiskSpec {
        
        private long capacityKbField;
        
        private VirtualMachineProfileSpec[] profileField;
        
        private CryptoSpec cryptoField;
        
        private string sectorFormatField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long capacityKb {
            get {
                return this.capacityKbField;
            }
            set {
                this.capacityKbField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CryptoSpec crypto {
            get {
                return this.cryptoField;
            }
            set {
                this.cryptoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string sectorFormat {
            get {
                return this.sectorFormatField;
            }
            set {
                this.sectorFormatField = value;
            }
        }
    }
}
