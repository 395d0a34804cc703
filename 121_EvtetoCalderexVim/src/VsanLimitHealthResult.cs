namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25", TypeName = "VsanLimitHealthResult")]
    public class VsanLimitHealthResult : DynamicData
    {
        
        private string hostnameField;
        
        private bool issueFoundField;
        
        private int maxComponentsField;
        
        private int freeComponentsField;
        
        private string componentLimitHealthField;
        
        private int lowestFreeDiskSpacePctField;
        
        private long usedDiskSpaceBField;
        
        private long totalDiskSpaceBField;
        
        private string diskFreeSpaceHealthField;
        
        private long reservedRcSizeBField;
        
        private long totalRcSizeBField;
        
        private string rcFreeReservationHealthField;
        
        private long totalLogicalSpaceBField;
        
        private bool totalLogicalSpaceBFieldSpecified;
        
        private long logicalSpaceUsedBField;
        
        private bool logicalSpaceUsedBFieldSpecified;
        
        private long dedupMetadataSizeBField;
        
        private bool dedupMetadataSizeBFieldSpecified;
        
        private long diskTransientCapacityUsedBField;
        
        private bool diskTransientCapacityUsedBFieldSpecified;
        
        private long dgTransientCapacityUsedBField;
        
        private bool dgTransientCapacityUsedBFieldSpecified;
        
        private long slackSpaceCapRequiredField;
        
        private bool slackSpaceCapRequiredFieldSpecified;
        
        private long resyncPauseThresholdField;
        
        private bool resyncPauseThresholdFieldSpecified;
        
        private VsanSpaceEfficiencyMetadataSize spaceEfficiencyMetadataSizeBField;
        
        private long hostRebuildCapacityField;
        
        private bool hostRebuildCapacityFieldSpecified;
        
        private long minSpaceRequiredForVsanOpField;
        
        private bool minSpaceRequiredForVsanOpFieldSpecified;
        
        private long enforceCapResrvSpaceField;
        
        private bool enforceCapResrvSpaceFieldSpecified;
        
        private long cdReservedSizeBField;
        
        private bool cdReservedSizeBFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string hostname
        {
            get
            {
                return this.hostnameField;
            }
            set
            {
                this.hostnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool issueFound
        {
            get
            {
                return this.issueFoundField;
            }
            set
            {
                this.issueFoundField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int maxComponents
        {
            get
            {
                return this.maxComponentsField;
            }
            set
            {
                this.maxComponentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int freeComponents
        {
            get
            {
                return this.freeComponentsField;
            }
            set
            {
                this.freeComponentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string componentLimitHealth
        {
            get
            {
                return this.componentLimitHealthField;
            }
            set
            {
                this.componentLimitHealthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int lowestFreeDiskSpacePct
        {
            get
            {
                return this.lowestFreeDiskSpacePctField;
            }
            set
            {
                this.lowestFreeDiskSpacePctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public long usedDiskSpaceB
        {
            get
            {
                return this.usedDiskSpaceBField;
            }
            set
            {
                this.usedDiskSpaceBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long totalDiskSpaceB
        {
            get
            {
                return this.totalDiskSpaceBField;
            }
            set
            {
                this.totalDiskSpaceBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string diskFreeSpaceHealth
        {
            get
            {
                return this.diskFreeSpaceHealthField;
            }
            set
            {
                this.diskFreeSpaceHealthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public long reservedRcSizeB
        {
            get
            {
                return this.reservedRcSizeBField;
            }
            set
            {
                this.reservedRcSizeBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public long totalRcSizeB
        {
            get
            {
                return this.totalRcSizeBField;
            }
            set
            {
                this.totalRcSizeBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string rcFreeReservationHealth
        {
            get
            {
                return this.rcFreeReservationHealthField;
            }
            set
            {
                this.rcFreeReservationHealthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:vsan", Order=12)]
        public long totalLogicalSpaceB
        {
            get
            {
                return this.totalLogicalSpaceBField;
            }
            set
            {
                this.totalLogicalSpaceBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalLogicalSpaceBSpecified
        {
            get
            {
                return this.totalLogicalSpaceBFieldSpecified;
            }
            set
            {
                this.totalLogicalSpaceBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:vsan", Order=13)]
        public long logicalSpaceUsedB
        {
            get
            {
                return this.logicalSpaceUsedBField;
            }
            set
            {
                this.logicalSpaceUsedBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool logicalSpaceUsedBSpecified
        {
            get
            {
                return this.logicalSpaceUsedBFieldSpecified;
            }
            set
            {
                this.logicalSpaceUsedBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:vsan", Order=14)]
        public long dedupMetadataSizeB
        {
            get
            {
                return this.dedupMetadataSizeBField;
            }
            set
            {
                this.dedupMetadataSizeBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dedupMetadataSizeBSpecified
        {
            get
            {
                return this.dedupMetadataSizeBFieldSpecified;
            }
            set
            {
                this.dedupMetadataSizeBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:vsan", Order=15)]
        public long diskTransientCapacityUsedB
        {
            get
            {
                return this.diskTransientCapacityUsedBField;
            }
            set
            {
                this.diskTransientCapacityUsedBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskTransientCapacityUsedBSpecified
        {
            get
            {
                return this.diskTransientCapacityUsedBFieldSpecified;
            }
            set
            {
                this.diskTransientCapacityUsedBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:vsan", Order=16)]
        public long dgTransientCapacityUsedB
        {
            get
            {
                return this.dgTransientCapacityUsedBField;
            }
            set
            {
                this.dgTransientCapacityUsedBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dgTransientCapacityUsedBSpecified
        {
            get
            {
                return this.dgTransientCapacityUsedBFieldSpecified;
            }
            set
            {
                this.dgTransientCapacityUsedBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:vsan", Order=17)]
        public long slackSpaceCapRequired
        {
            get
            {
                return this.slackSpaceCapRequiredField;
            }
            set
            {
                this.slackSpaceCapRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool slackSpaceCapRequiredSpecified
        {
            get
            {
                return this.slackSpaceCapRequiredFieldSpecified;
            }
            set
            {
                this.slackSpaceCapRequiredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:vsan", Order=18)]
        public long resyncPauseThreshold
        {
            get
            {
                return this.resyncPauseThresholdField;
            }
            set
            {
                this.resyncPauseThresholdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resyncPauseThresholdSpecified
        {
            get
            {
                return this.resyncPauseThresholdFieldSpecified;
            }
            set
            {
                this.resyncPauseThresholdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:vsan", Order=19)]
        public VsanSpaceEfficiencyMetadataSize spaceEfficiencyMetadataSizeB
        {
            get
            {
                return this.spaceEfficiencyMetadataSizeBField;
            }
            set
            {
                this.spaceEfficiencyMetadataSizeBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:vsan", Order=20)]
        public long hostRebuildCapacity
        {
            get
            {
                return this.hostRebuildCapacityField;
            }
            set
            {
                this.hostRebuildCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostRebuildCapacitySpecified
        {
            get
            {
                return this.hostRebuildCapacityFieldSpecified;
            }
            set
            {
                this.hostRebuildCapacityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:vsan", Order=21)]
        public long minSpaceRequiredForVsanOp
        {
            get
            {
                return this.minSpaceRequiredForVsanOpField;
            }
            set
            {
                this.minSpaceRequiredForVsanOpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minSpaceRequiredForVsanOpSpecified
        {
            get
            {
                return this.minSpaceRequiredForVsanOpFieldSpecified;
            }
            set
            {
                this.minSpaceRequiredForVsanOpFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:vsan", Order=22)]
        public long enforceCapResrvSpace
        {
            get
            {
                return this.enforceCapResrvSpaceField;
            }
            set
            {
                this.enforceCapResrvSpaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enforceCapResrvSpaceSpecified
        {
            get
            {
                return this.enforceCapResrvSpaceFieldSpecified;
            }
            set
            {
                this.enforceCapResrvSpaceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:vsan", Order=23)]
        public long cdReservedSizeB
        {
            get
            {
                return this.cdReservedSizeBField;
            }
            set
            {
                this.cdReservedSizeBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdReservedSizeBSpecified
        {
            get
            {
                return this.cdReservedSizeBFieldSpecified;
            }
            set
            {
                this.cdReservedSizeBFieldSpecified = value;
            }
        }
    }
}
