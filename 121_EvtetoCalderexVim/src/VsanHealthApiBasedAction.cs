namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public partial class VsanHealthApiBasedAction : VsanHealthActionBase {
        
        private VsanClusterHealthAction apiActionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanClusterHealthAction apiAction {
            get {
                return this.apiActionField;
            }
            set {
                this.apiActionField = value;
            }
        }
    }
}
