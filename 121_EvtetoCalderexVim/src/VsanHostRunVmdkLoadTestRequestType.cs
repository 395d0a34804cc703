namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanHostRunVmdkLoadTestRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string runnameField;
        
        private int durationSecField;
        
        private VsanVmdkLoadTestSpec[] specsField;
        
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
        public string runname {
            get {
                return this.runnameField;
            }
            set {
                this.runnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int durationSec {
            get {
                return this.durationSecField;
            }
            set {
                this.durationSecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("specs", Order=3)]
        public VsanVmdkLoadTestSpec[] specs {
            get {
                return this.specsField;
            }
            set {
                this.specsField = value;
            }
        }
    }
}
