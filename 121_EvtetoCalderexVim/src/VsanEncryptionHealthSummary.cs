namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanEncryptionHealthSummary : DynamicData {
        
        private string hostnameField;
        
        private VsanHostEncryptionInfo encryptionInfoField;
        
        private string overallKmsHealthField;
        
        private VsanKmsHealth[] kmsHealthField;
        
        private string[] encryptionIssuesField;
        
        private VsanDiskEncryptionHealth[] diskResultsField;
        
        private LocalizedMethodFault1 errorField;
        
        private bool aesniEnabledField;
        
        private bool aesniEnabledFieldSpecified;
        
        private long inconsistentlyEncryptedObjectCountField;
        
        private bool inconsistentlyEncryptedObjectCountFieldSpecified;
        
        private string hostEncryptionDekIdField;
        
        private bool kekVerifierHealthField;
        
        private bool kekVerifierHealthFieldSpecified;
        
        private bool dekVerifierHealthField;
        
        private bool dekVerifierHealthFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanHostEncryptionInfo encryptionInfo {
            get {
                return this.encryptionInfoField;
            }
            set {
                this.encryptionInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string overallKmsHealth {
            get {
                return this.overallKmsHealthField;
            }
            set {
                this.overallKmsHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("kmsHealth", Order=3)]
        public VsanKmsHealth[] kmsHealth {
            get {
                return this.kmsHealthField;
            }
            set {
                this.kmsHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("encryptionIssues", Order=4)]
        public string[] encryptionIssues {
            get {
                return this.encryptionIssuesField;
            }
            set {
                this.encryptionIssuesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("diskResults", Order=5)]
        public VsanDiskEncryptionHealth[] diskResults {
            get {
                return this.diskResultsField;
            }
            set {
                this.diskResultsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public LocalizedMethodFault1 error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool aesniEnabled {
            get {
                return this.aesniEnabledField;
            }
            set {
                this.aesniEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aesniEnabledSpecified {
            get {
                return this.aesniEnabledFieldSpecified;
            }
            set {
                this.aesniEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public long inconsistentlyEncryptedObjectCount {
            get {
                return this.inconsistentlyEncryptedObjectCountField;
            }
            set {
                this.inconsistentlyEncryptedObjectCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inconsistentlyEncryptedObjectCountSpecified {
            get {
                return this.inconsistentlyEncryptedObjectCountFieldSpecified;
            }
            set {
                this.inconsistentlyEncryptedObjectCountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string hostEncryptionDekId {
            get {
                return this.hostEncryptionDekIdField;
            }
            set {
                this.hostEncryptionDekIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool kekVerifierHealth {
            get {
                return this.kekVerifierHealthField;
            }
            set {
                this.kekVerifierHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kekVerifierHealthSpecified {
            get {
                return this.kekVerifierHealthFieldSpecified;
            }
            set {
                this.kekVerifierHealthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool dekVerifierHealth {
            get {
                return this.dekVerifierHealthField;
            }
            set {
                this.dekVerifierHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dekVerifierHealthSpecified {
            get {
                return this.dekVerifierHealthFieldSpecified;
            }
            set {
                this.dekVerifierHealthFieldSpecified = value;
            }
        }
    }
}
