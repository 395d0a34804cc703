namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanNetworkConfigVswitchWithNoRedundancyIssue : VsanNetworkConfigBaseIssue {
        
        private ManagedObjectReference hostField;
        
        private string vswitchNameField;
        
        private ManagedObjectReference vdsField;
        
        private long numPnicsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string vswitchName {
            get {
                return this.vswitchNameField;
            }
            set {
                this.vswitchNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference vds {
            get {
                return this.vdsField;
            }
            set {
                this.vdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long numPnics {
            get {
                return this.numPnicsField;
            }
            set {
                this.numPnicsField = value;
            }
        }
    }
}
