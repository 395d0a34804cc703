namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanKmsHealth : DynamicData {
        
        private string serverNameField;
        
        private string healthField;
        
        private LocalizedMethodFault1 errorField;
        
        private string trustHealthField;
        
        private string certHealthField;
        
        private System.DateTime certExpireDateField;
        
        private bool certExpireDateFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string serverName {
            get {
                return this.serverNameField;
            }
            set {
                this.serverNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string health {
            get {
                return this.healthField;
            }
            set {
                this.healthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public LocalizedMethodFault1 error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string trustHealth {
            get {
                return this.trustHealthField;
            }
            set {
                this.trustHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string certHealth {
            get {
                return this.certHealthField;
            }
            set {
                this.certHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime certExpireDate {
            get {
                return this.certExpireDateField;
            }
            set {
                this.certExpireDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool certExpireDateSpecified {
            get {
                return this.certExpireDateFieldSpecified;
            }
            set {
                this.certExpireDateFieldSpecified = value;
            }
        }
    }
}
