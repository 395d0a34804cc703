using System;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanStorageComplianceResult : DynamicData {
        
        private System.DateTime checkTimeField;
        
        private bool checkTimeFieldSpecified;
        
        private string profileField;
        
        private string objectUUIDField;
        
        private string complianceStatusField;
        
        private bool mismatchField;
        
        private VsanStoragePolicyStatus[] violatedPoliciesField;
        
        private VsanStorageOperationalStatus operationalStatusField;
        
        private string objPolicyGenerationIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime checkTime {
            get {
                return this.checkTimeField;
            }
            set {
                this.checkTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checkTimeSpecified {
            get {
                return this.checkTimeFieldSpecified;
            }
            set {
                this.checkTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string objectUUID {
            get {
                return this.objectUUIDField;
            }
            set {
                this.objectUUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string complianceStatus {
            get {
                return this.complianceStatusField;
            }
            set {
                this.complianceStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool mismatch {
            get {
                return this.mismatchField;
            }
            set {
                this.mismatchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("violatedPolicies", Order=5)]
        public VsanStoragePolicyStatus[] violatedPolicies {
            get {
                return this.violatedPoliciesField;
            }
            set {
                this.violatedPoliciesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public VsanStorageOperationalStatus operationalStatus {
            get {
                return this.operationalStatusField;
            }
            set {
                this.operationalStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=7)]
        public string objPolicyGenerationId {
            get {
                return this.objPolicyGenerationIdField;
            }
            set {
                this.objPolicyGenerationIdField = value;
            }
        }
    }
}
