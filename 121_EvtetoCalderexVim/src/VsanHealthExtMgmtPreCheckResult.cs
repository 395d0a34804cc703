using System.Xml.Serialization;

namespace Evteto.Calderex.Vim
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanHealthExtMgmtPreCheckResult : DynamicData {
        
        private bool overallResultField;
        
        private bool esxVersionCheckPassedField;
        
        private bool esxVersionCheckPassedFieldSpecified;
        
        private bool drsCheckPassedField;
        
        private bool drsCheckPassedFieldSpecified;
        
        private bool eamConnectionCheckPassedField;
        
        private bool eamConnectionCheckPassedFieldSpecified;
        
        private bool installStateCheckPassedField;
        
        private bool installStateCheckPassedFieldSpecified;
        
        private VsanClusterHealthTest[] resultsField;
        
        private bool vumRegisteredField;
        
        private bool vumRegisteredFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool overallResult {
            get {
                return this.overallResultField;
            }
            set {
                this.overallResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool esxVersionCheckPassed {
            get {
                return this.esxVersionCheckPassedField;
            }
            set {
                this.esxVersionCheckPassedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool esxVersionCheckPassedSpecified {
            get {
                return this.esxVersionCheckPassedFieldSpecified;
            }
            set {
                this.esxVersionCheckPassedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool drsCheckPassed {
            get {
                return this.drsCheckPassedField;
            }
            set {
                this.drsCheckPassedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drsCheckPassedSpecified {
            get {
                return this.drsCheckPassedFieldSpecified;
            }
            set {
                this.drsCheckPassedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool eamConnectionCheckPassed {
            get {
                return this.eamConnectionCheckPassedField;
            }
            set {
                this.eamConnectionCheckPassedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eamConnectionCheckPassedSpecified {
            get {
                return this.eamConnectionCheckPassedFieldSpecified;
            }
            set {
                this.eamConnectionCheckPassedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool installStateCheckPassed {
            get {
                return this.installStateCheckPassedField;
            }
            set {
                this.installStateCheckPassedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool installStateCheckPassedSpecified {
            get {
                return this.installStateCheckPassedFieldSpecified;
            }
            set {
                this.installStateCheckPassedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("results", Order=5)]
        public VsanClusterHealthTest[] results {
            get {
                return this.resultsField;
            }
            set {
                this.resultsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool vumRegistered {
            get {
                return this.vumRegisteredField;
            }
            set {
                this.vumRegisteredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vumRegisteredSpecified {
            get {
                return this.vumRegisteredFieldSpecified;
            }
            set {
                this.vumRegisteredFieldSpecified = value;
            }
        }
    }
}
