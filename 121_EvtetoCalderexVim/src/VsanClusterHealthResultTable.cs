namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class VsanClusterHealthResultTable : VsanClusterHealthResultBase {
        
        private VsanClusterHealthResultColumnInfo[] columnsField;
        
        private VsanClusterHealthResultRow[] rowsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("columns", Order=0)]
        public VsanClusterHealthResultColumnInfo[] columns {
            get {
                return this.columnsField;
            }
            set {
                this.columnsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rows", Order=1)]
        public VsanClusterHealthResultRow[] rows {
            get {
                return this.rowsField;
            }
            set {
                this.rowsField = value;
            }
        }
    }
}
