namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25", TypeName = "VsanClusterWhatifHostFailuresResult")]
    public class VsanClusterWhatifHostFailuresResult : DynamicData
    {
        
        private long numFailuresField;
        
        private long totalUsedCapacityBField;
        
        private long totalCapacityBField;
        
        private long totalRcReservationBField;
        
        private long totalRcSizeBField;
        
        private long usedComponentsField;
        
        private long totalComponentsField;
        
        private string componentLimitHealthField;
        
        private string diskFreeSpaceHealthField;
        
        private string rcFreeReservationHealthField;
        
        private long slackSpaceCapRequiredField;
        
        private bool slackSpaceCapRequiredFieldSpecified;
        
        private VsanHealthThreshold diskSpaceThresholdField;

        private VsanCapacityReservationInfo capacityReservationInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long numFailures
        {
            get
            {
                return this.numFailuresField;
            }
            set
            {
                this.numFailuresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long totalUsedCapacityB
        {
            get
            {
                return this.totalUsedCapacityBField;
            }
            set
            {
                this.totalUsedCapacityBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long totalCapacityB
        {
            get
            {
                return this.totalCapacityBField;
            }
            set
            {
                this.totalCapacityBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long totalRcReservationB
        {
            get
            {
                return this.totalRcReservationBField;
            }
            set
            {
                this.totalRcReservationBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long usedComponents
        {
            get
            {
                return this.usedComponentsField;
            }
            set
            {
                this.usedComponentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public long totalComponents
        {
            get
            {
                return this.totalComponentsField;
            }
            set
            {
                this.totalComponentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:vsan", Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:vsan", Order=11)]
        public VsanHealthThreshold diskSpaceThreshold
        {
            get
            {
                return this.diskSpaceThresholdField;
            }
            set
            {
                this.diskSpaceThresholdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:vsan", Order=12)]
        public VsanCapacityReservationInfo capacityReservationInfo {
            get {
                return this.capacityReservationInfoField;
            }
            set {
                this.capacityReservationInfoField = value;
            }
        }
    }
}
