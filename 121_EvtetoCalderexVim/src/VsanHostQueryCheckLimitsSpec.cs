namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanHostQueryCheckLimitsSpec : DynamicData {
        
        private string[] optionTypesField;
        
        private bool fetchAllField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("optionTypes", Order=0)]
        public string[] optionTypes {
            get {
                return this.optionTypesField;
            }
            set {
                this.optionTypesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool fetchAll {
            get {
                return this.fetchAllField;
            }
            set {
                this.fetchAllField = value;
            }
        }
    }
}
