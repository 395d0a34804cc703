namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="OperationLimitsSettingsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlRootAttribute("OperationLimitsSettings", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("20.0 Specifies default operation limits settings for all organizations in the system. An operation is defined as resource-intensive if it returns a Task object. The default value for all operation limits settings is 0, which specifies no limit")]
    public class OperationLimitsSettingsType : ResourceType {
        
        private int runningPerUserField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool runningPerUserFieldSpecified;
        
        private int runningPerOrgField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool runningPerOrgFieldSpecified;
        
        private int queuedOperationsPerUserField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool queuedOperationsPerUserFieldSpecified;
        
        private int queuedOperationsPerOrgField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool queuedOperationsPerOrgFieldSpecified;
        
    	[Description("always Maximum number of resource-intensive operations requested by a user in any organization that can be simultaneously eligible to run when an orgnization specific limit is not set. When a user makes a request that causes this limit to exceed; the requested operation is queued but remains ineligible to run until enough of the user's eligible requests have been run. false")]
    	[System.Xml.Serialization.XmlElementAttribute("RunningPerUser")]
        public int RunningPerUser {
            get {
                return this.runningPerUserField;
            }
            set {
                this.runningPerUserField = value;
            }
        }
        
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RunningPerUserSpecified {
            get {
                return this.runningPerUserFieldSpecified;
            }
            set {
                this.runningPerUserFieldSpecified = value;
            }
        }
        
    	[Description("always Maximum number of resource-intensive operations owned by any organization that can be simultaneously eligible to run when an orgnization specific limit is not set. When an organization member makes a request that causes this limit to exceed, the requested operation is queued but remains ineligible to run until enough of the organization's eligible requests have been run. false")]
    	[System.Xml.Serialization.XmlElementAttribute("RunningPerOrg")]
        public int RunningPerOrg {
            get {
                return this.runningPerOrgField;
            }
            set {
                this.runningPerOrgField = value;
            }
        }
        
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RunningPerOrgSpecified {
            get {
                return this.runningPerOrgFieldSpecified;
            }
            set {
                this.runningPerOrgFieldSpecified = value;
            }
        }
        
    	[Description("always Maximum number of resource-intensive operations that a user in any organization can queue when an orgnization specific limit is not set. When a user makes a request that causes this limit to exceed, the request fails and returns HTTP status 400. false")]
    	[System.Xml.Serialization.XmlElementAttribute("QueuedOperationsPerUser")]
        public int QueuedOperationsPerUser {
            get {
                return this.queuedOperationsPerUserField;
            }
            set {
                this.queuedOperationsPerUserField = value;
            }
        }
        
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QueuedOperationsPerUserSpecified {
            get {
                return this.queuedOperationsPerUserFieldSpecified;
            }
            set {
                this.queuedOperationsPerUserFieldSpecified = value;
            }
        }
        
    	[Description("always Maximum number of queued resource-intensive operations allowed for users in any organization when an orgnization specific limit is not set. When an organization member makes a request that causes this limit to exceed, the request fails and returns HTTP status 400. false")]
    	[System.Xml.Serialization.XmlElementAttribute("QueuedOperationsPerOrg")]
        public int QueuedOperationsPerOrg {
            get {
                return this.queuedOperationsPerOrgField;
            }
            set {
                this.queuedOperationsPerOrgField = value;
            }
        }
        
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QueuedOperationsPerOrgSpecified {
            get {
                return this.queuedOperationsPerOrgFieldSpecified;
            }
            set {
                this.queuedOperationsPerOrgFieldSpecified = value;
            }
        }
    }
}
