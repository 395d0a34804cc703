using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanObjectInformation : DynamicData {
        
        private string directoryNameField;
        
        private string vsanObjectUuidField;
        
        private string vsanHealthField;
        
        private KeyValue[] policyAttributesField;
        
        private string spbmProfileUuidField;
        
        private string spbmProfileGenerationIdField;
        
        private VsanStorageComplianceResult spbmComplianceResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string directoryName {
            get {
                return this.directoryNameField;
            }
            set {
                this.directoryNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string vsanObjectUuid {
            get {
                return this.vsanObjectUuidField;
            }
            set {
                this.vsanObjectUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string vsanHealth {
            get {
                return this.vsanHealthField;
            }
            set {
                this.vsanHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("policyAttributes", Order=3)]
        public KeyValue[] policyAttributes {
            get {
                return this.policyAttributesField;
            }
            set {
                this.policyAttributesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string spbmProfileUuid {
            get {
                return this.spbmProfileUuidField;
            }
            set {
                this.spbmProfileUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string spbmProfileGenerationId {
            get {
                return this.spbmProfileGenerationIdField;
            }
            set {
                this.spbmProfileGenerationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public VsanStorageComplianceResult spbmComplianceResult {
            get {
                return this.spbmComplianceResultField;
            }
            set {
                this.spbmComplianceResultField = value;
            }
        }
    }
}
