namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanSyncingObjectFilter : DynamicData {
        
        private string resyncTypeField;
        
        private string resyncStatusField;
        
        private long numberOfObjectsField;
        
        private bool numberOfObjectsFieldSpecified;
        
        private long offsetField;
        
        private bool offsetFieldSpecified;
        
        private bool includeDedupObjectField;
        
        private bool includeDedupObjectFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string resyncType {
            get {
                return this.resyncTypeField;
            }
            set {
                this.resyncTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string resyncStatus {
            get {
                return this.resyncStatusField;
            }
            set {
                this.resyncStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long numberOfObjects {
            get {
                return this.numberOfObjectsField;
            }
            set {
                this.numberOfObjectsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfObjectsSpecified {
            get {
                return this.numberOfObjectsFieldSpecified;
            }
            set {
                this.numberOfObjectsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offsetSpecified {
            get {
                return this.offsetFieldSpecified;
            }
            set {
                this.offsetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool includeDedupObject {
            get {
                return this.includeDedupObjectField;
            }
            set {
                this.includeDedupObjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeDedupObjectSpecified {
            get {
                return this.includeDedupObjectFieldSpecified;
            }
            set {
                this.includeDedupObjectFieldSpecified = value;
            }
        }
    }
}
