namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanHostQueryObjectHealthSummaryRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string[] objUuidsField;
        
        private bool includeObjUuidsField;
        
        private bool includeObjUuidsFieldSpecified;
        
        private bool localHostOnlyField;
        
        private bool localHostOnlyFieldSpecified;
        
        private bool includeNonComplianceObjDetailField;
        
        private bool includeNonComplianceObjDetailFieldSpecified;
        
        private VsanHealthQuerySpec specField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("objUuids", Order=1)]
        public string[] objUuids {
            get {
                return this.objUuidsField;
            }
            set {
                this.objUuidsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool includeObjUuids {
            get {
                return this.includeObjUuidsField;
            }
            set {
                this.includeObjUuidsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeObjUuidsSpecified {
            get {
                return this.includeObjUuidsFieldSpecified;
            }
            set {
                this.includeObjUuidsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool localHostOnly {
            get {
                return this.localHostOnlyField;
            }
            set {
                this.localHostOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool localHostOnlySpecified {
            get {
                return this.localHostOnlyFieldSpecified;
            }
            set {
                this.localHostOnlyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool includeNonComplianceObjDetail {
            get {
                return this.includeNonComplianceObjDetailField;
            }
            set {
                this.includeNonComplianceObjDetailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeNonComplianceObjDetailSpecified {
            get {
                return this.includeNonComplianceObjDetailFieldSpecified;
            }
            set {
                this.includeNonComplianceObjDetailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VsanHealthQuerySpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }
}
