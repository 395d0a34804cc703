using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanIscsiTarget : VsanIscsiTargetCommonInfo {
        
        private int lunCountField;
        
        private bool lunCountFieldSpecified;
        
        private VsanObjectInformation objectInformationField;
        
        private string ioOwnerHostField;
        
        private string[] initiatorsField;
        
        private string[] initiatorGroupsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int lunCount {
            get {
                return this.lunCountField;
            }
            set {
                this.lunCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lunCountSpecified {
            get {
                return this.lunCountFieldSpecified;
            }
            set {
                this.lunCountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanObjectInformation objectInformation {
            get {
                return this.objectInformationField;
            }
            set {
                this.objectInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ioOwnerHost {
            get {
                return this.ioOwnerHostField;
            }
            set {
                this.ioOwnerHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("initiators", Order=3)]
        public string[] initiators {
            get {
                return this.initiatorsField;
            }
            set {
                this.initiatorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("initiatorGroups", Order=4)]
        public string[] initiatorGroups {
            get {
                return this.initiatorGroupsField;
            }
            set {
                this.initiatorGroupsField = value;
            }
        }
    }
}
