using System.ServiceModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHostEncryptionInfo : DynamicData {
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private string kekIdField;
        
        private string hostKeyIdField;
        
        private KmipServerSpec[] kmipServersField;
        
        private string[] kmsServerCertsField;
        
        private string clientKeyField;
        
        private string clientCertField;
        
        private long dekGenerationIdField;
        
        private bool dekGenerationIdFieldSpecified;
        
        private bool changingField;
        
        private bool changingFieldSpecified;
        
        private bool eraseDisksBeforeUseField;
        
        private bool eraseDisksBeforeUseFieldSpecified;
        
        private string wrappedDekField;
        
        private string dekIdField;
        
        private string oldWrappedDekField;
        
        private string oldDekIdField;
        
        private string kekVerifierField;
        
        private string dekVerifierField;
        
        private string oldDekVerifierField;
        
        private string ivField;
        
        private bool syncingField;
        
        private bool syncingFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string kekId {
            get {
                return this.kekIdField;
            }
            set {
                this.kekIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string hostKeyId {
            get {
                return this.hostKeyIdField;
            }
            set {
                this.hostKeyIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("kmipServers", Order=3)]
        public KmipServerSpec[] kmipServers {
            get {
                return this.kmipServersField;
            }
            set {
                this.kmipServersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("kmsServerCerts", Order=4)]
        public string[] kmsServerCerts {
            get {
                return this.kmsServerCertsField;
            }
            set {
                this.kmsServerCertsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string clientKey {
            get {
                return this.clientKeyField;
            }
            set {
                this.clientKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string clientCert {
            get {
                return this.clientCertField;
            }
            set {
                this.clientCertField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long dekGenerationId {
            get {
                return this.dekGenerationIdField;
            }
            set {
                this.dekGenerationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dekGenerationIdSpecified {
            get {
                return this.dekGenerationIdFieldSpecified;
            }
            set {
                this.dekGenerationIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool changing {
            get {
                return this.changingField;
            }
            set {
                this.changingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changingSpecified {
            get {
                return this.changingFieldSpecified;
            }
            set {
                this.changingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool eraseDisksBeforeUse {
            get {
                return this.eraseDisksBeforeUseField;
            }
            set {
                this.eraseDisksBeforeUseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eraseDisksBeforeUseSpecified {
            get {
                return this.eraseDisksBeforeUseFieldSpecified;
            }
            set {
                this.eraseDisksBeforeUseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string wrappedDek {
            get {
                return this.wrappedDekField;
            }
            set {
                this.wrappedDekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string dekId {
            get {
                return this.dekIdField;
            }
            set {
                this.dekIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string oldWrappedDek {
            get {
                return this.oldWrappedDekField;
            }
            set {
                this.oldWrappedDekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string oldDekId {
            get {
                return this.oldDekIdField;
            }
            set {
                this.oldDekIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string kekVerifier {
            get {
                return this.kekVerifierField;
            }
            set {
                this.kekVerifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string dekVerifier {
            get {
                return this.dekVerifierField;
            }
            set {
                this.dekVerifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string oldDekVerifier {
            get {
                return this.oldDekVerifierField;
            }
            set {
                this.oldDekVerifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string iv {
            get {
                return this.ivField;
            }
            set {
                this.ivField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool syncing {
            get {
                return this.syncingField;
            }
            set {
                this.syncingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool syncingSpecified {
            get {
                return this.syncingFieldSpecified;
            }
            set {
                this.syncingFieldSpecified = value;
            }
        }
    }
}
