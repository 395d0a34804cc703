namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanHostQueryVerifyNetworkSettingsRequestType {
        
        private ManagedObjectReference _thisField;
        
        private string[] peersField;
        
        private string[] rOBOStretchedClusterWitnessesField;
        
        private string[] vMotionPeersField;
        
        private VsanHealthQuerySpec specField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("peers", Order=1)]
        public string[] peers {
            get {
                return this.peersField;
            }
            set {
                this.peersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ROBOStretchedClusterWitnesses", Order=2)]
        public string[] ROBOStretchedClusterWitnesses {
            get {
                return this.rOBOStretchedClusterWitnessesField;
            }
            set {
                this.rOBOStretchedClusterWitnessesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vMotionPeers", Order=3)]
        public string[] vMotionPeers {
            get {
                return this.vMotionPeersField;
            }
            set {
                this.vMotionPeersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VsanHealthQuerySpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }
}
