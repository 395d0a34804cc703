namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VsanClusterBalancePerDiskInfo : DynamicData {
        
        private string uuidField;
        
        private long fullnessField;
        
        private long varianceField;
        
        private long fullnessAboveThresholdField;
        
        private long dataToMoveBField;
        
        private long compFullnessField;
        
        private bool compFullnessFieldSpecified;
        
        private long compVarianceField;
        
        private bool compVarianceFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long fullness {
            get {
                return this.fullnessField;
            }
            set {
                this.fullnessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long variance {
            get {
                return this.varianceField;
            }
            set {
                this.varianceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long fullnessAboveThreshold {
            get {
                return this.fullnessAboveThresholdField;
            }
            set {
                this.fullnessAboveThresholdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long dataToMoveB {
            get {
                return this.dataToMoveBField;
            }
            set {
                this.dataToMoveBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=5)]
        public long compFullness {
            get {
                return this.compFullnessField;
            }
            set {
                this.compFullnessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool compFullnessSpecified {
            get {
                return this.compFullnessFieldSpecified;
            }
            set {
                this.compFullnessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=6)]
        public long compVariance {
            get {
                return this.compVarianceField;
            }
            set {
                this.compVarianceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool compVarianceSpecified {
            get {
                return this.compVarianceFieldSpecified;
            }
            set {
                this.compVarianceFieldSpecified = value;
            }
        }
    }
}
