namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VsanClusterBalanceSummary : DynamicData {
        
        private long varianceThresholdField;
        
        private VsanClusterBalancePerDiskInfo[] disksField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long varianceThreshold {
            get {
                return this.varianceThresholdField;
            }
            set {
                this.varianceThresholdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("disks", Order=1)]
        public VsanClusterBalancePerDiskInfo[] disks {
            get {
                return this.disksField;
            }
            set {
                this.disksField = value;
            }
        }
    }
}
