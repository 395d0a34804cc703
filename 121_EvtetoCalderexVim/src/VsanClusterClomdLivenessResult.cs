namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VsanClusterClomdLivenessResult : DynamicData {
        
        private VsanHostClomdLivenessResult[] clomdLivenessResultField;
        
        private bool issueFoundField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("clomdLivenessResult", Order=0)]
        public VsanHostClomdLivenessResult[] clomdLivenessResult {
            get {
                return this.clomdLivenessResultField;
            }
            set {
                this.clomdLivenessResultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool issueFound {
            get {
                return this.issueFoundField;
            }
            set {
                this.issueFoundField = value;
            }
        }
    }
}
