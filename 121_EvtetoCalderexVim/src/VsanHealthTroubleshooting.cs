namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public partial class VsanHealthTroubleshooting : DynamicData {
        
        private VsanHealthActionBase[] diagnosticStepsField;
        
        private VsanHealthActionBase[] remediationsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("diagnosticSteps", Order=0)]
        public VsanHealthActionBase[] diagnosticSteps {
            get {
                return this.diagnosticStepsField;
            }
            set {
                this.diagnosticStepsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("remediations", Order=1)]
        public VsanHealthActionBase[] remediations {
            get {
                return this.remediationsField;
            }
            set {
                this.remediationsField = value;
            }
        }
    }
}
