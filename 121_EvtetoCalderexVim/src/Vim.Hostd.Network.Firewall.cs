using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
            
namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class DisableRulesetRequestType {
        private ManagedObjectReference _thisField;
        
        private string idField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class EnableRulesetRequestType {
        private ManagedObjectReference _thisField;
        
        private string idField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class UpdateDefaultPolicyRequestType {
        private ManagedObjectReference _thisField;
        
        private HostFirewallDefaultPolicy defaultPolicyField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public HostFirewallDefaultPolicy defaultPolicy {
            get {
                return this.defaultPolicyField;
            }
            set {
                this.defaultPolicyField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class EsxAgentHostManagerUpdateConfigRequestType {
        private ManagedObjectReference _thisField;
        
        private HostEsxAgentHostManagerConfigInfo configInfoField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public HostEsxAgentHostManagerConfigInfo configInfo {
            get {
                return this.configInfoField;
            }
            set {
                this.configInfoField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostEsxAgentHostManagerConfigInfo : DynamicData {
        
        private ManagedObjectReference agentVmDatastoreField;
        
        private ManagedObjectReference agentVmNetworkField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public ManagedObjectReference agentVmDatastore {
            get {
                return this.agentVmDatastoreField;
            }
            set {
                this.agentVmDatastoreField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public ManagedObjectReference agentVmNetwork {
            get {
                return this.agentVmNetworkField;
            }
            set {
                this.agentVmNetworkField = value;
            }
        }
    }
}
