namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public partial class VsanHealthCmdBasedAction : VsanHealthActionBase {
        
        private string[] commandsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("commands", Order=0)]
        public string[] commands {
            get {
                return this.commandsField;
            }
            set {
                this.commandsField = value;
            }
        }
    }
}
