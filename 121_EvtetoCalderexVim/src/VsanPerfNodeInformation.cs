namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VsanPerfNodeInformation : DynamicData {
        
        private string versionField;
        
        private string hostnameField;
        
        private LocalizedMethodFault errorField;
        
        private bool isCmmdsMasterField;
        
        private bool isStatsMasterField;
        
        private string vsanMasterUuidField;
        
        private string vsanNodeUuidField;
        
        private VsanPerfMasterInformation masterInfoField;
        
        private bool diagnosticModeField;
        
        private bool diagnosticModeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public LocalizedMethodFault error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool isCmmdsMaster {
            get {
                return this.isCmmdsMasterField;
            }
            set {
                this.isCmmdsMasterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool isStatsMaster {
            get {
                return this.isStatsMasterField;
            }
            set {
                this.isStatsMasterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string vsanMasterUuid {
            get {
                return this.vsanMasterUuidField;
            }
            set {
                this.vsanMasterUuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string vsanNodeUuid {
            get {
                return this.vsanNodeUuidField;
            }
            set {
                this.vsanNodeUuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public VsanPerfMasterInformation masterInfo {
            get {
                return this.masterInfoField;
            }
            set {
                this.masterInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=8)]
        public bool diagnosticMode {
            get {
                return this.diagnosticModeField;
            }
            set {
                this.diagnosticModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagnosticModeSpecified {
            get {
                return this.diagnosticModeFieldSpecified;
            }
            set {
                this.diagnosticModeFieldSpecified = value;
            }
        }
    }
}
