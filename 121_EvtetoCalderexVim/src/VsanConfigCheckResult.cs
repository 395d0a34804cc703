namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanConfigCheckResult : DynamicData {
        
        private bool vsanEnabledField;
        
        private VsanConfigBaseIssue[] issuesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool vsanEnabled {
            get {
                return this.vsanEnabledField;
            }
            set {
                this.vsanEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("issues", Order=1)]
        public VsanConfigBaseIssue[] issues {
            get {
                return this.issuesField;
            }
            set {
                this.issuesField = value;
            }
        }
    }
}
