namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanGenericClusterBestPracticeHealth : DynamicData {
        
        private bool drsEnabledField;
        
        private bool haEnabledField;
        
        private VsanGenericClusterBaseIssue[] issuesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool drsEnabled {
            get {
                return this.drsEnabledField;
            }
            set {
                this.drsEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool haEnabled {
            get {
                return this.haEnabledField;
            }
            set {
                this.haEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("issues", Order=2)]
        public VsanGenericClusterBaseIssue[] issues {
            get {
                return this.issuesField;
            }
            set {
                this.issuesField = value;
            }
        }
    }
}
