namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanQueryObjectIdentitiesRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference clusterField;
        
        private string[] objUuidsField;
        
        private string[] objTypesField;
        
        private bool includeHealthField;
        
        private bool includeHealthFieldSpecified;
        
        private bool includeObjIdentityField;
        
        private bool includeObjIdentityFieldSpecified;
        
        private bool includeSpaceSummaryField;
        
        private bool includeSpaceSummaryFieldSpecified;
        
        private VsanObjIdentityQuerySpec extraQuerySpecField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("objUuids", Order=2)]
        public string[] objUuids {
            get {
                return this.objUuidsField;
            }
            set {
                this.objUuidsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("objTypes", Order=3)]
        public string[] objTypes {
            get {
                return this.objTypesField;
            }
            set {
                this.objTypesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool includeHealth {
            get {
                return this.includeHealthField;
            }
            set {
                this.includeHealthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeHealthSpecified {
            get {
                return this.includeHealthFieldSpecified;
            }
            set {
                this.includeHealthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool includeObjIdentity {
            get {
                return this.includeObjIdentityField;
            }
            set {
                this.includeObjIdentityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeObjIdentitySpecified {
            get {
                return this.includeObjIdentityFieldSpecified;
            }
            set {
                this.includeObjIdentityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool includeSpaceSummary {
            get {
                return this.includeSpaceSummaryField;
            }
            set {
                this.includeSpaceSummaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeSpaceSummarySpecified {
            get {
                return this.includeSpaceSummaryFieldSpecified;
            }
            set {
                this.includeSpaceSummaryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public VsanObjIdentityQuerySpec extraQuerySpec {
            get {
                return this.extraQuerySpecField;
            }
            set {
                this.extraQuerySpecField = value;
            }
        }
    }
}
