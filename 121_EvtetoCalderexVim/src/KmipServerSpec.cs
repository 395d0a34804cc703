using System.ServiceModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class KmipServerSpec : DynamicData {
        
        private KeyProviderId clusterIdField;
        
        private KmipServerInfo infoField;
        
        private string passwordField;
        
        private string defaultKeyTypeField;
        
        private KmipServerSpecKeySpec keySpecField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KeyProviderId clusterId {
            get {
                return this.clusterIdField;
            }
            set {
                this.clusterIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public KmipServerInfo info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string defaultKeyType {
            get {
                return this.defaultKeyTypeField;
            }
            set {
                this.defaultKeyTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public KmipServerSpecKeySpec keySpec {
            get {
                return this.keySpecField;
            }
            set {
                this.keySpecField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class KeyProviderId : DynamicData {
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class KmipServerInfo : DynamicData {
        
        private string nameField;
        
        private string addressField;
        
        private int portField;
        
        private string proxyAddressField;
        
        private int proxyPortField;
        
        private bool proxyPortFieldSpecified;
        
        private int reconnectField;
        
        private bool reconnectFieldSpecified;
        
        private string protocolField;
        
        private int nbioField;
        
        private bool nbioFieldSpecified;
        
        private int timeoutField;
        
        private bool timeoutFieldSpecified;
        
        private string userNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string proxyAddress {
            get {
                return this.proxyAddressField;
            }
            set {
                this.proxyAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int proxyPort {
            get {
                return this.proxyPortField;
            }
            set {
                this.proxyPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool proxyPortSpecified {
            get {
                return this.proxyPortFieldSpecified;
            }
            set {
                this.proxyPortFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int reconnect {
            get {
                return this.reconnectField;
            }
            set {
                this.reconnectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reconnectSpecified {
            get {
                return this.reconnectFieldSpecified;
            }
            set {
                this.reconnectFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int nbio {
            get {
                return this.nbioField;
            }
            set {
                this.nbioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nbioSpecified {
            get {
                return this.nbioFieldSpecified;
            }
            set {
                this.nbioFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeoutSpecified {
            get {
                return this.timeoutFieldSpecified;
            }
            set {
                this.timeoutFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class KmipServerSpecKeySpec : DynamicData {
    }
}
