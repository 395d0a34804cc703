namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using Evteto.Calderex.Vim;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class AddHostRequestType {
        
        private ManagedObjectReference _thisField;
        
        private HostConnectSpec specField;
        
        private bool asConnectedField;
        
        private ManagedObjectReference resourcePoolField;
        
        private string licenseField;
        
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
        public HostConnectSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool asConnected {
            get {
                return this.asConnectedField;
            }
            set {
                this.asConnectedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference resourcePool {
            get {
                return this.resourcePoolField;
            }
            set {
                this.resourcePoolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string license {
            get {
                return this.licenseField;
            }
            set {
                this.licenseField = value;
            }
        }
    }
}
