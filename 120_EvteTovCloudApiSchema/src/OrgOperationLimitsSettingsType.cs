namespace EvteTo.vCloud.Api.Schema {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OrgOperationLimitsSettingsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgOperationLimitsSettings", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("Represents operation limits settings for an organization. An operation is defined as resource-intensive if it returns a Task object. The default value for all operation limits settings is 0, which specifies no limit.")]
    public class OrgOperationLimitsSettingsType : ResourceType {
        
        private int consolesPerVmLimitField;
        
        private bool consolesPerVmLimitFieldSpecified;
        
        private int operationsPerUserField;
        
        private bool operationsPerUserFieldSpecified;
        
        private int operationsPerOrgField;
        
        private bool operationsPerOrgFieldSpecified;
        
        private int queuedOperationsPerUserField;
        
        private bool queuedOperationsPerUserFieldSpecified;
        
        private int queuedOperationsPerOrgField;
        
        private bool queuedOperationsPerOrgFieldSpecified;
        
        private int snapshotsPerVmLimitField;
        
        private bool snapshotsPerVmLimitFieldSpecified;
        
        [System.ComponentModel.DescriptionAttribute("always Maximum number of remote consoles that can be open for a single VM. false")]
        [System.Xml.Serialization.XmlElementAttribute("ConsolesPerVmLimit")]
        public int ConsolesPerVmLimit {
            get {
                return this.consolesPerVmLimitField;
            }
            set {
                this.consolesPerVmLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsolesPerVmLimitSpecified {
            get {
                return this.consolesPerVmLimitFieldSpecified;
            }
            set {
                this.consolesPerVmLimitFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Maximum number of resource-intensive operations requested by a user in this organization that can be simultaneously eligible to run. When a user makes a request that would cause this limit to be exceeded, the requested operation is queued but remains ineligible to run until enough of the user\'s eligible requests have been run to allow an ineligible request to become eligible. false")]
        [System.Xml.Serialization.XmlElementAttribute("OperationsPerUser")]
        public int OperationsPerUser {
            get {
                return this.operationsPerUserField;
            }
            set {
                this.operationsPerUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperationsPerUserSpecified {
            get {
                return this.operationsPerUserFieldSpecified;
            }
            set {
                this.operationsPerUserFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Maximum number of resource-intensive operations owned by this organization that can be simultaneously eligible to run. When an organization member makes a request that would cause this limit to be exceeded, the requested operation is queued but remains ineligible to run until enough of the organization\'s eligible requests have been run to allow an ineligible request to become eligible. false")]
        [System.Xml.Serialization.XmlElementAttribute("OperationsPerOrg")]
        public int OperationsPerOrg {
            get {
                return this.operationsPerOrgField;
            }
            set {
                this.operationsPerOrgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperationsPerOrgSpecified {
            get {
                return this.operationsPerOrgFieldSpecified;
            }
            set {
                this.operationsPerOrgFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Maximum number of resource-intensive operations that a user in this organization can queue. When a user makes a request that would cause this limit to be exceeded, the request fails and returns HTTP status 400. false")]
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
        
        [System.ComponentModel.DescriptionAttribute("always Maximum number of queued resource-intensive operations allowed for all users in this organization. When an organization member makes a request that would cause this limit to be exceeded, the request fails and returns HTTP status 400. false")]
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
        
        [System.ComponentModel.DescriptionAttribute("always Maximum number of snapshots for any given VM. The allowed values are within the range of 0 to 32. false"),
         System.ComponentModel.DataAnnotations.RangeAttribute(typeof(int), "0", "32")]
        [System.Xml.Serialization.XmlElementAttribute("SnapshotsPerVmLimit")]
        public int SnapshotsPerVmLimit {
            get {
                return this.snapshotsPerVmLimitField;
            }
            set {
                this.snapshotsPerVmLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SnapshotsPerVmLimitSpecified {
            get {
                return this.snapshotsPerVmLimitFieldSpecified;
            }
            set {
                this.snapshotsPerVmLimitFieldSpecified = value;
            }
        }
    }
}
