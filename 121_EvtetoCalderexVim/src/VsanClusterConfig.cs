using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanClusterConfig : DynamicData {
        
        private VsanClusterConfigInfo configField;
        
        private string nameField;
        
        private string[] hostsField;
        
        private bool toBeDeletedField;
        
        private bool toBeDeletedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanClusterConfigInfo config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=2)]
        public string[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=3)]
        public bool toBeDeleted {
            get {
                return this.toBeDeletedField;
            }
            set {
                this.toBeDeletedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toBeDeletedSpecified {
            get {
                return this.toBeDeletedFieldSpecified;
            }
            set {
                this.toBeDeletedFieldSpecified = value;
            }
        }
    }
}
