namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanHostQueryRunIperfServerRequestType {
        
        private ManagedObjectReference _thisField;
        
        private bool multicastField;
        
        private string serverIpField;
        
        private int durationSecField;
        
        private bool durationSecFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool multicast {
            get {
                return this.multicastField;
            }
            set {
                this.multicastField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string serverIp {
            get {
                return this.serverIpField;
            }
            set {
                this.serverIpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int durationSec {
            get {
                return this.durationSecField;
            }
            set {
                this.durationSecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool durationSecSpecified {
            get {
                return this.durationSecFieldSpecified;
            }
            set {
                this.durationSecFieldSpecified = value;
            }
        }
    }
}
