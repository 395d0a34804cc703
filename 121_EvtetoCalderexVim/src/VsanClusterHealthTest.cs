namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VsanClusterHealthTest : DynamicData {
        
        private string testIdField;
        
        private string testNameField;
        
        private string testDescriptionField;
        
        private string testShortDescriptionField;
        
        private int testHealthyEntitiesField;
        
        private bool testHealthyEntitiesFieldSpecified;
        
        private int testAllEntitiesField;
        
        private bool testAllEntitiesFieldSpecified;
        
        private string testHealthField;
        
        private VsanClusterHealthResultBase[] testDetailsField;
        
        private VsanClusterHealthAction[] testActionsField;
        
        private VsanHistoricalHealthTest[] historicalResultsField;
        
        private VsanHealthCorrelation testCorrelationField;
        
        private int reducedScoreField;
        
        private bool reducedScoreFieldSpecified;
        
        private string categoryField;
        
        private string riskIfNotFixField;
        
        private System.DateTime lastStatusChangeTimeField;
        
        private bool lastStatusChangeTimeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string testId {
            get {
                return this.testIdField;
            }
            set {
                this.testIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string testName {
            get {
                return this.testNameField;
            }
            set {
                this.testNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string testDescription {
            get {
                return this.testDescriptionField;
            }
            set {
                this.testDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string testShortDescription {
            get {
                return this.testShortDescriptionField;
            }
            set {
                this.testShortDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=4)]
        public int testHealthyEntities {
            get {
                return this.testHealthyEntitiesField;
            }
            set {
                this.testHealthyEntitiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool testHealthyEntitiesSpecified {
            get {
                return this.testHealthyEntitiesFieldSpecified;
            }
            set {
                this.testHealthyEntitiesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=5)]
        public int testAllEntities {
            get {
                return this.testAllEntitiesField;
            }
            set {
                this.testAllEntitiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool testAllEntitiesSpecified {
            get {
                return this.testAllEntitiesFieldSpecified;
            }
            set {
                this.testAllEntitiesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string testHealth {
            get {
                return this.testHealthField;
            }
            set {
                this.testHealthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("testDetails", Order=7)]
        public VsanClusterHealthResultBase[] testDetails {
            get {
                return this.testDetailsField;
            }
            set {
                this.testDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("testActions", Order=8)]
        public VsanClusterHealthAction[] testActions {
            get {
                return this.testActionsField;
            }
            set {
                this.testActionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("historicalResults", Namespace="urn:vsan", Order=9)]
        public VsanHistoricalHealthTest[] historicalResults {
            get {
                return this.historicalResultsField;
            }
            set {
                this.historicalResultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=10)]
        public VsanHealthCorrelation testCorrelation {
            get {
                return this.testCorrelationField;
            }
            set {
                this.testCorrelationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=11)]
        public int reducedScore {
            get {
                return this.reducedScoreField;
            }
            set {
                this.reducedScoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reducedScoreSpecified {
            get {
                return this.reducedScoreFieldSpecified;
            }
            set {
                this.reducedScoreFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=12)]
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=13)]
        public string riskIfNotFix {
            get {
                return this.riskIfNotFixField;
            }
            set {
                this.riskIfNotFixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=14)]
        public System.DateTime lastStatusChangeTime {
            get {
                return this.lastStatusChangeTimeField;
            }
            set {
                this.lastStatusChangeTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastStatusChangeTimeSpecified {
            get {
                return this.lastStatusChangeTimeFieldSpecified;
            }
            set {
                this.lastStatusChangeTimeFieldSpecified = value;
            }
        }
    }
}
