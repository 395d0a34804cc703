using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanIscsiLUN : VsanIscsiLUNCommonInfo {
        
        private string targetAliasField;
        
        private string uuidField;
        
        private long actualSizeField;
        
        private VsanObjectInformation objectInformationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string targetAlias {
            get {
                return this.targetAliasField;
            }
            set {
                this.targetAliasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long actualSize {
            get {
                return this.actualSizeField;
            }
            set {
                this.actualSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VsanObjectInformation objectInformation {
            get {
                return this.objectInformationField;
            }
            set {
                this.objectInformationField = value;
            }
        }
    }
}
