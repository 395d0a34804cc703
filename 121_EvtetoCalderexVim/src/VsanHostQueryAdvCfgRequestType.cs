namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanHostQueryAdvCfgRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string[] optionsField;
        
        private bool includeAllAdvOptionsField;
        
        private bool includeAllAdvOptionsFieldSpecified;
        
        private bool nonDefaultOnlyField;
        
        private bool nonDefaultOnlyFieldSpecified;
        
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
        [System.Xml.Serialization.XmlElementAttribute("options", Order=1)]
        public string[] options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool includeAllAdvOptions {
            get {
                return this.includeAllAdvOptionsField;
            }
            set {
                this.includeAllAdvOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeAllAdvOptionsSpecified {
            get {
                return this.includeAllAdvOptionsFieldSpecified;
            }
            set {
                this.includeAllAdvOptionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool nonDefaultOnly {
            get {
                return this.nonDefaultOnlyField;
            }
            set {
                this.nonDefaultOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nonDefaultOnlySpecified {
            get {
                return this.nonDefaultOnlyFieldSpecified;
            }
            set {
                this.nonDefaultOnlyFieldSpecified = value;
            }
        }
    }
}
