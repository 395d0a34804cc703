using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class RenameIoInsightInstanceRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string oldRunNameField;
        
        private string newRunNameField;
        
        private ManagedObjectReference clusterField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string oldRunName {
            get {
                return this.oldRunNameField;
            }
            set {
                this.oldRunNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string newRunName {
            get {
                return this.newRunNameField;
            }
            set {
                this.newRunNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }
}
