using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanIscsiTargetBasicInfo : DynamicData {
        
        private string aliasField;
        
        private string iqnField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string iqn {
            get {
                return this.iqnField;
            }
            set {
                this.iqnField = value;
            }
        }
    }
}
