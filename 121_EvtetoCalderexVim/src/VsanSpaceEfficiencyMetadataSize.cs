namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public partial class VsanSpaceEfficiencyMetadataSize : DynamicData {
        
        private long dedupMetadataSizeField;
        
        private bool dedupMetadataSizeFieldSpecified;
        
        private long compressionMetadataSizeField;
        
        private bool compressionMetadataSizeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long dedupMetadataSize {
            get {
                return this.dedupMetadataSizeField;
            }
            set {
                this.dedupMetadataSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dedupMetadataSizeSpecified {
            get {
                return this.dedupMetadataSizeFieldSpecified;
            }
            set {
                this.dedupMetadataSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long compressionMetadataSize {
            get {
                return this.compressionMetadataSizeField;
            }
            set {
                this.compressionMetadataSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool compressionMetadataSizeSpecified {
            get {
                return this.compressionMetadataSizeFieldSpecified;
            }
            set {
                this.compressionMetadataSizeFieldSpecified = value;
            }
        }
    }
}
