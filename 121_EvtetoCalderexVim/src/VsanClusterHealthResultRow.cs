namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class VsanClusterHealthResultRow : DynamicData {
        
        private string[] valuesField;
        
        private VsanClusterHealthResultRow[] nestedRowsField;
        
        private VsanHealthDataDrivenAction[] actionsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("values", Order=0)]
        public string[] values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nestedRows", Order=1)]
        public VsanClusterHealthResultRow[] nestedRows {
            get {
                return this.nestedRowsField;
            }
            set {
                this.nestedRowsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("actions", Namespace="urn:vsan", Order=2)]
        public VsanHealthDataDrivenAction[] actions {
            get {
                return this.actionsField;
            }
            set {
                this.actionsField = value;
            }
        }
    }
}
