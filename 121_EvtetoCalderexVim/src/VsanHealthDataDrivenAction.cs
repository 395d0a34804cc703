namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public partial class VsanHealthDataDrivenAction : VsanHealthActionBase {
        
        private VsanDataDrivenAPIAction apiActionField;
        
        private VsanHealthConfirmationDialog confirmationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanDataDrivenAPIAction apiAction {
            get {
                return this.apiActionField;
            }
            set {
                this.apiActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanHealthConfirmationDialog confirmation {
            get {
                return this.confirmationField;
            }
            set {
                this.confirmationField = value;
            }
        }
    }
}
