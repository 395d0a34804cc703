namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25", TypeName = "VsanPhysicalDiskHealthSummary")]
    public class VsanPhysicalDiskHealthSummary : DynamicData
    {
        
        private string overallHealthField;
        
        private VsanResourceHealth[] heapsWithIssuesField;
        
        private VsanResourceHealth[] slabsWithIssuesField;
        
        private VsanPhysicalDiskHealth[] disksField;
        
        private VsanResourceHealth[] componentsWithIssuesField;
        
        private string hostnameField;
        
        private int hostDedupScopeField;
        
        private bool hostDedupScopeFieldSpecified;
        
        private LocalizedMethodFault errorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string overallHealth
        {
            get
            {
                return this.overallHealthField;
            }
            set
            {
                this.overallHealthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heapsWithIssues", Order=1)]
        public VsanResourceHealth[] heapsWithIssues
        {
            get
            {
                return this.heapsWithIssuesField;
            }
            set
            {
                this.heapsWithIssuesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("slabsWithIssues", Order=2)]
        public VsanResourceHealth[] slabsWithIssues
        {
            get
            {
                return this.slabsWithIssuesField;
            }
            set
            {
                this.slabsWithIssuesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("disks", Order=3)]
        public VsanPhysicalDiskHealth[] disks
        {
            get
            {
                return this.disksField;
            }
            set
            {
                this.disksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("componentsWithIssues", Order=4)]
        public VsanResourceHealth[] componentsWithIssues
        {
            get
            {
                return this.componentsWithIssuesField;
            }
            set
            {
                this.componentsWithIssuesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int hostDedupScope
        {
            get
            {
                return this.hostDedupScopeField;
            }
            set
            {
                this.hostDedupScopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostDedupScopeSpecified
        {
            get
            {
                return this.hostDedupScopeFieldSpecified;
            }
            set
            {
                this.hostDedupScopeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public LocalizedMethodFault error
        {
            get
            {
                return this.errorField;
            }
            set
            {
                this.errorField = value;
            }
        }
    }
}
