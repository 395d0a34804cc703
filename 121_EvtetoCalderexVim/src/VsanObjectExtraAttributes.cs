using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanObjectExtraAttributes : DynamicData {
        
        private string uuidField;
        
        private string objPathField;
        
        private int objClassField;
        
        private string ufnField;
        
        private bool isHbrCfgField;
        
        private string ownerClusterUuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string objPath {
            get {
                return this.objPathField;
            }
            set {
                this.objPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int objClass {
            get {
                return this.objClassField;
            }
            set {
                this.objClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ufn {
            get {
                return this.ufnField;
            }
            set {
                this.ufnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool isHbrCfg {
            get {
                return this.isHbrCfgField;
            }
            set {
                this.isHbrCfgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=5)]
        public string ownerClusterUuid {
            get {
                return this.ownerClusterUuidField;
            }
            set {
                this.ownerClusterUuidField = value;
            }
        }
    }
}
