namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public partial class VsanHealthCorrelation : DynamicData {
        
        private string[] primaryHealthTestsField;
        
        private string[] relatedHealthTestsField;
        
        private string[] skippedHealthTestsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("primaryHealthTests", Order=0)]
        public string[] primaryHealthTests {
            get {
                return this.primaryHealthTestsField;
            }
            set {
                this.primaryHealthTestsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("relatedHealthTests", Order=1)]
        public string[] relatedHealthTests {
            get {
                return this.relatedHealthTestsField;
            }
            set {
                this.relatedHealthTestsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("skippedHealthTests", Order=2)]
        public string[] skippedHealthTests {
            get {
                return this.skippedHealthTestsField;
            }
            set {
                this.skippedHealthTestsField = value;
            }
        }
    }
}
