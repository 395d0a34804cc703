namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class VimVsanDataEfficiencyCapacityState : DynamicData {
        
        private long logicalCapacityField;
        
        private bool logicalCapacityFieldSpecified;
        
        private long logicalCapacityUsedField;
        
        private bool logicalCapacityUsedFieldSpecified;
        
        private long physicalCapacityField;
        
        private bool physicalCapacityFieldSpecified;
        
        private long physicalCapacityUsedField;
        
        private bool physicalCapacityUsedFieldSpecified;
        
        private long dedupMetadataSizeField;
        
        private bool dedupMetadataSizeFieldSpecified;
        
        private VsanSpaceEfficiencyMetadataSize spaceEfficiencyMetadataSizeField;
        
        private long esaDedupSpaceSavingField;
        
        private bool esaDedupSpaceSavingFieldSpecified;
        
        private long esaCompressionSpaceSavingField;
        
        private bool esaCompressionSpaceSavingFieldSpecified;
        
        private long totalSpaceUsedWithoutOverheadField;
        
        private bool totalSpaceUsedWithoutOverheadFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long logicalCapacity {
            get {
                return this.logicalCapacityField;
            }
            set {
                this.logicalCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool logicalCapacitySpecified {
            get {
                return this.logicalCapacityFieldSpecified;
            }
            set {
                this.logicalCapacityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long logicalCapacityUsed {
            get {
                return this.logicalCapacityUsedField;
            }
            set {
                this.logicalCapacityUsedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool logicalCapacityUsedSpecified {
            get {
                return this.logicalCapacityUsedFieldSpecified;
            }
            set {
                this.logicalCapacityUsedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long physicalCapacity {
            get {
                return this.physicalCapacityField;
            }
            set {
                this.physicalCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool physicalCapacitySpecified {
            get {
                return this.physicalCapacityFieldSpecified;
            }
            set {
                this.physicalCapacityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long physicalCapacityUsed {
            get {
                return this.physicalCapacityUsedField;
            }
            set {
                this.physicalCapacityUsedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool physicalCapacityUsedSpecified {
            get {
                return this.physicalCapacityUsedFieldSpecified;
            }
            set {
                this.physicalCapacityUsedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=5)]
        public VsanSpaceEfficiencyMetadataSize spaceEfficiencyMetadataSize {
            get {
                return this.spaceEfficiencyMetadataSizeField;
            }
            set {
                this.spaceEfficiencyMetadataSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=6)]
        public long esaDedupSpaceSaving {
            get {
                return this.esaDedupSpaceSavingField;
            }
            set {
                this.esaDedupSpaceSavingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool esaDedupSpaceSavingSpecified {
            get {
                return this.esaDedupSpaceSavingFieldSpecified;
            }
            set {
                this.esaDedupSpaceSavingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=7)]
        public long esaCompressionSpaceSaving {
            get {
                return this.esaCompressionSpaceSavingField;
            }
            set {
                this.esaCompressionSpaceSavingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool esaCompressionSpaceSavingSpecified {
            get {
                return this.esaCompressionSpaceSavingFieldSpecified;
            }
            set {
                this.esaCompressionSpaceSavingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=8)]
        public long totalSpaceUsedWithoutOverhead {
            get {
                return this.totalSpaceUsedWithoutOverheadField;
            }
            set {
                this.totalSpaceUsedWithoutOverheadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalSpaceUsedWithoutOverheadSpecified {
            get {
                return this.totalSpaceUsedWithoutOverheadFieldSpecified;
            }
            set {
                this.totalSpaceUsedWithoutOverheadFieldSpecified = value;
            }
        }
    }
}
