namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanNetworkConfigBestPracticeHealth : DynamicData {
        
        private bool vdsPresentField;
        
        private VsanNetworkConfigBaseIssue[] issuesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool vdsPresent {
            get {
                return this.vdsPresentField;
            }
            set {
                this.vdsPresentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("issues", Order=1)]
        public VsanNetworkConfigBaseIssue[] issues {
            get {
                return this.issuesField;
            }
            set {
                this.issuesField = value;
            }
        }
    }
}
