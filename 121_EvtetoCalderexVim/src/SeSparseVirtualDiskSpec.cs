namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class SeSparseVirtualDiskSpec : FileBackedVirtualDiskSpec {
        
        private int grainSizeKbField;
        
        private bool grainSizeKbFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int grainSizeKb {
            get {
                return this.grainSizeKbField;
            }
            set {
                this.grainSizeKbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grainSizeKbSpecified {
            get {
                return this.grainSizeKbFieldSpecified;
            }
            set {
                this.grainSizeKbFieldSpecified = value;
            }
        }
    }
}
