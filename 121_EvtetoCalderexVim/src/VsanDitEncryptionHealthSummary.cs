namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanDitEncryptionHealthSummary : DynamicData {
        
        private string hostnameField;
        
        private string healthField;
        
        private LocalizableMessage reasonField;
        
        private VsanInTransitEncryptionInfo ditEncryptionInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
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
        public LocalizableMessage reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VsanInTransitEncryptionInfo ditEncryptionInfo {
            get {
                return this.ditEncryptionInfoField;
            }
            set {
                this.ditEncryptionInfoField = value;
            }
        }
    }
}
