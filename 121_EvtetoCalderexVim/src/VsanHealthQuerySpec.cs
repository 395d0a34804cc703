namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanHealthQuerySpec : DynamicData {
        
        private bool includeAllRemoteClustersField;
        
        private bool includeAllRemoteClustersFieldSpecified;
        
        private string[] remoteClusterUuidsField;
        
        private bool latencyOnlyField;
        
        private bool latencyOnlyFieldSpecified;
        
        private string modeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool includeAllRemoteClusters {
            get {
                return this.includeAllRemoteClustersField;
            }
            set {
                this.includeAllRemoteClustersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeAllRemoteClustersSpecified {
            get {
                return this.includeAllRemoteClustersFieldSpecified;
            }
            set {
                this.includeAllRemoteClustersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remoteClusterUuids", Order=1)]
        public string[] remoteClusterUuids {
            get {
                return this.remoteClusterUuidsField;
            }
            set {
                this.remoteClusterUuidsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool latencyOnly {
            get {
                return this.latencyOnlyField;
            }
            set {
                this.latencyOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool latencyOnlySpecified {
            get {
                return this.latencyOnlyFieldSpecified;
            }
            set {
                this.latencyOnlyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
    }
}
