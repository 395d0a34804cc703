namespace Evteto.Calderex.Vim {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class HostSpbmPolicyBlobInfo : DynamicData {
        
        private string policyBlobField;
        
        private string namespaceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string policyBlob {
            get {
                return this.policyBlobField;
            }
            set {
                this.policyBlobField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string @namespace {
            get {
                return this.namespaceField;
            }
            set {
                this.namespaceField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class LACPInfo : DynamicData {
        
        private string dvsNameField;
        
        private LAGInfo[] lagsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dvsName {
            get {
                return this.dvsNameField;
            }
            set {
                this.dvsNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lags", Order=1)]
        public LAGInfo[] lags {
            get {
                return this.lagsField;
            }
            set {
                this.lagsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class LAGInfo : DynamicData {
        
        private string lagNameField;
        
        private int groupStateField;
        
        private string[] vnicsField;
        
        private LAGUplinkInfo[] uplinksField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string lagName {
            get {
                return this.lagNameField;
            }
            set {
                this.lagNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int groupState {
            get {
                return this.groupStateField;
            }
            set {
                this.groupStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vnics", Order=2)]
        public string[] vnics {
            get {
                return this.vnicsField;
            }
            set {
                this.vnicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uplinks", Order=3)]
        public LAGUplinkInfo[] uplinks {
            get {
                return this.uplinksField;
            }
            set {
                this.uplinksField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class LAGUplinkInfo : DynamicData {
        
        private string uplinkNameField;
        
        private int portStateField;
        
        private string bundleStateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string uplinkName {
            get {
                return this.uplinkNameField;
            }
            set {
                this.uplinkNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int portState {
            get {
                return this.portStateField;
            }
            set {
                this.portStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string bundleState {
            get {
                return this.bundleStateField;
            }
            set {
                this.bundleStateField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class PnicTSOInfo : DynamicData {
        
        private string nicNameField;
        
        private bool isSupportedField;
        
        private bool isEnabledField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string nicName {
            get {
                return this.nicNameField;
            }
            set {
                this.nicNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool isSupported {
            get {
                return this.isSupportedField;
            }
            set {
                this.isSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool isEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class VsanBasicDeviceInfo : DynamicData {
        
        private string deviceNameField;
        
        private string pciIdField;
        
        private string fwVersionField;
        
        private string[] featuresField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string deviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string pciId {
            get {
                return this.pciIdField;
            }
            set {
                this.pciIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string fwVersion {
            get {
                return this.fwVersionField;
            }
            set {
                this.fwVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("features", Order=3)]
        public string[] features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class VsanDiskEncryptionHealth : DynamicData {
        
        private VsanPhysicalDiskHealth diskHealthField;
        
        private string[] encryptionIssuesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanPhysicalDiskHealth diskHealth {
            get {
                return this.diskHealthField;
            }
            set {
                this.diskHealthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("encryptionIssues", Order=1)]
        public string[] encryptionIssues {
            get {
                return this.encryptionIssuesField;
            }
            set {
                this.encryptionIssuesField = value;
            }
        }
    }
}
