namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanPerfsvcHealthResult : DynamicData {
        
        private VsanObjectInformation statsObjectInfoField;
        
        private bool statsObjectConsistentField;
        
        private bool statsObjectConsistentFieldSpecified;
        
        private bool statsObjectPolicyConsistentField;
        
        private bool statsObjectPolicyConsistentFieldSpecified;
        
        private bool datastoreCompatibleField;
        
        private bool datastoreCompatibleFieldSpecified;
        
        private bool enoughFreeSpaceField;
        
        private bool enoughFreeSpaceFieldSpecified;
        
        private string remediateActionField;
        
        private VsanPerfNodeInformation[] hostResultsField;
        
        private bool verboseModeStatusField;
        
        private bool verboseModeStatusFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanObjectInformation statsObjectInfo {
            get {
                return this.statsObjectInfoField;
            }
            set {
                this.statsObjectInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool statsObjectConsistent {
            get {
                return this.statsObjectConsistentField;
            }
            set {
                this.statsObjectConsistentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statsObjectConsistentSpecified {
            get {
                return this.statsObjectConsistentFieldSpecified;
            }
            set {
                this.statsObjectConsistentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool statsObjectPolicyConsistent {
            get {
                return this.statsObjectPolicyConsistentField;
            }
            set {
                this.statsObjectPolicyConsistentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statsObjectPolicyConsistentSpecified {
            get {
                return this.statsObjectPolicyConsistentFieldSpecified;
            }
            set {
                this.statsObjectPolicyConsistentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool datastoreCompatible {
            get {
                return this.datastoreCompatibleField;
            }
            set {
                this.datastoreCompatibleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datastoreCompatibleSpecified {
            get {
                return this.datastoreCompatibleFieldSpecified;
            }
            set {
                this.datastoreCompatibleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool enoughFreeSpace {
            get {
                return this.enoughFreeSpaceField;
            }
            set {
                this.enoughFreeSpaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enoughFreeSpaceSpecified {
            get {
                return this.enoughFreeSpaceFieldSpecified;
            }
            set {
                this.enoughFreeSpaceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string remediateAction {
            get {
                return this.remediateActionField;
            }
            set {
                this.remediateActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hostResults", Order=6)]
        public VsanPerfNodeInformation[] hostResults {
            get {
                return this.hostResultsField;
            }
            set {
                this.hostResultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool verboseModeStatus {
            get {
                return this.verboseModeStatusField;
            }
            set {
                this.verboseModeStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verboseModeStatusSpecified {
            get {
                return this.verboseModeStatusFieldSpecified;
            }
            set {
                this.verboseModeStatusFieldSpecified = value;
            }
        }
    }
}
