namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using Evteto.Calderex.Vim;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class RecommendHostsForVmRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference vmField;
        
        private ManagedObjectReference poolField;
        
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
        public ManagedObjectReference vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference pool {
            get {
                return this.poolField;
            }
            set {
                this.poolField = value;
            }
        }
    }
}
