namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25", TypeName = "VsanClusterLimitHealthResult")]
    public class VsanClusterLimitHealthResult : DynamicData
    {
        
        private bool issueFoundField;
        
        private string componentLimitHealthField;
        
        private string diskFreeSpaceHealthField;
        
        private string rcFreeReservationHealthField;
        
        private VsanLimitHealthResult[] hostResultsField;
        
        private VsanClusterWhatifHostFailuresResult[] whatifHostFailuresField;
        
        private string[] hostsCommFailureField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute("hostResults", Order=4)]
        public VsanLimitHealthResult[] hostResults
        {
            get
            {
                return this.hostResultsField;
            }
            set
            {
                this.hostResultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("whatifHostFailures", Order=5)]
        public VsanClusterWhatifHostFailuresResult[] whatifHostFailures
        {
            get
            {
                return this.whatifHostFailuresField;
            }
            set
            {
                this.whatifHostFailuresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hostsCommFailure", Order=6)]
        public string[] hostsCommFailure
        {
            get
            {
                return this.hostsCommFailureField;
            }
            set
            {
                this.hostsCommFailureField = value;
            }
        }
    }
}
