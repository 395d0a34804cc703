namespace Evteto.Calderex.Vim {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public partial class VsanHistoricalHealthTest : DynamicData {
        
        private System.DateTime timestampField;
        
        private string healthField;
        
        private VsanClusterHealthResultBase[] testDetailsField;
        
        private VsanHealthCorrelation testCorrelationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string health {
            get {
                return this.healthField;
            }
            set {
                this.healthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("testDetails", Order=2)]
        public VsanClusterHealthResultBase[] testDetails {
            get {
                return this.testDetailsField;
            }
            set {
                this.testDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VsanHealthCorrelation testCorrelation {
            get {
                return this.testCorrelationField;
            }
            set {
                this.testCorrelationField = value;
            }
        }
    }
}
