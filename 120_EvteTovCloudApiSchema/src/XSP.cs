namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("31.0 Type for a single siteOrgAssociation query result in records format. 31.0 always A single siteOrgAssociation query result in records format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultSiteOrgAssociationRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SiteOrgAssociationRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultSiteOrgAssociationRecordType : QueryResultRecordType {
        
        private string associateSiteIdField;
        
        private string associateSiteNameField;
        
        private string associateOrgIdField;
        
        private string associateOrgNameField;
        
        private string associationStatusField;
        
        private string localOrgIdField;
        
        /// <summary>
        /// <para xml:lang="en">31.0  none The ID of the destination site</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("31.0 none The ID of the destination site")]
        [System.Xml.Serialization.XmlAttributeAttribute("associateSiteId")]
        public string associateSiteId {
            get {
                return this.associateSiteIdField;
            }
            set {
                this.associateSiteIdField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">31.0  none The name of the destination site</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("31.0 none The name of the destination site")]
        [System.Xml.Serialization.XmlAttributeAttribute("associateSiteName")]
        public string associateSiteName {
            get {
                return this.associateSiteNameField;
            }
            set {
                this.associateSiteNameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">31.0  none The ID of the destination org</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("31.0 none The ID of the destination org")]
        [System.Xml.Serialization.XmlAttributeAttribute("associateOrgId")]
        public string associateOrgId {
            get {
                return this.associateOrgIdField;
            }
            set {
                this.associateOrgIdField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">31.0  none The name of the destination org</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("31.0 none The name of the destination org")]
        [System.Xml.Serialization.XmlAttributeAttribute("associateOrgName")]
        public string associateOrgName {
            get {
                return this.associateOrgNameField;
            }
            set {
                this.associateOrgNameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">31.0  none The current status of the org association</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("31.0 none The current status of the org association")]
        [System.Xml.Serialization.XmlAttributeAttribute("associationStatus")]
        public string associationStatus {
            get {
                return this.associationStatusField;
            }
            set {
                this.associationStatusField = value;
            }
        }

        /// <summary>
        /// <para xml:lang="en">36.0  none The ID of the local org</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("36.0 none The ID of the local org")]
        [System.Xml.Serialization.XmlAttributeAttribute("localOrgId")]
        public string localOrgId
        {
            get
            {
                return this.localOrgIdField;
            }
            set
            {
                this.localOrgIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("36.0 Type for a single site query result in records format. 36.0 always A single site query result in records format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultSiteRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SiteRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultSiteRecordType : QueryResultRecordType {
        
        private string nameField;

        private string restApiEndpointField;

        private string uiEndpointField;

        /// <summary>
        /// <para xml:lang="en">36.0  none The name of the site</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("36.0 none The name of the site")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <summary>
        /// <para xml:lang="en">36.0 none The REST API endpoint of the site</para>
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("36.0 none The REST API endpoint of the site")]
        [System.Xml.Serialization.XmlAttributeAttribute("restApiEndpoint")]
        public string restApiEndpoint
        {
            get
            {
                return this.restApiEndpointField;
            }
            set
            {
                this.restApiEndpointField = value;
            }
        }

        /// <summary>
        /// <para xml:lang="en">36.0 none The UI endpoint of the site</para>
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("36.0 none The UI endpoint of the site")]
        [System.Xml.Serialization.XmlAttributeAttribute("uiEndpoint")]
        public string uiEndpoint
        {
            get
            {
                return this.uiEndpointField;
            }
            set
            {
                this.uiEndpointField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("32.0 Type for a single storageProfile query result in records format. 32.0 always A single storageProfile query result in records format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultStorageProfileRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("StorageProfileRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultStorageProfileRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private int numberOfProviderVdcsField;
        
        private bool numberOfProviderVdcsFieldSpecified;
        
        private int numberOfOrgVdcsField;
        
        private bool numberOfOrgVdcsFieldSpecified;
        
        private int numberOfDatastoresField;
        
        private bool numberOfDatastoresFieldSpecified;
        
        private long requestedMbField;
        
        private bool requestedMbFieldSpecified;
        
        private long totalMbField;
        
        private bool totalMbFieldSpecified;
        
        private long usedMbField;
        
        private bool usedMbFieldSpecified;
        
        private long provisionedMbField;
        
        private bool provisionedMbFieldSpecified;
        
        private string capabilitiesField;
        
        private int numberOfCapabilitiesField;
        
        private bool numberOfCapabilitiesFieldSpecified;
        
        /// <summary>
        /// <para xml:lang="en">32.0  none Name of the storage profile</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("32.0 none Name of the storage profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">32.0  none Number of provider VDCs that have access to this profile</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("32.0 none Number of provider VDCs that have access to this profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfProviderVdcs")]
        public int numberOfProviderVdcs {
            get {
                return this.numberOfProviderVdcsField;
            }
            set {
                this.numberOfProviderVdcsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfProviderVdcsSpecified {
            get {
                return this.numberOfProviderVdcsFieldSpecified;
            }
            set {
                this.numberOfProviderVdcsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">32.0  none Number of Organization VDCs that have access to this profile</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("32.0 none Number of Organization VDCs that have access to this profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfOrgVdcs")]
        public int numberOfOrgVdcs {
            get {
                return this.numberOfOrgVdcsField;
            }
            set {
                this.numberOfOrgVdcsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfOrgVdcsSpecified {
            get {
                return this.numberOfOrgVdcsFieldSpecified;
            }
            set {
                this.numberOfOrgVdcsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">32.0  none Number of datastores associated with this profile</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("32.0 none Number of datastores associated with this profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfDatastores")]
        public int numberOfDatastores {
            get {
                return this.numberOfDatastoresField;
            }
            set {
                this.numberOfDatastoresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDatastoresSpecified {
            get {
                return this.numberOfDatastoresFieldSpecified;
            }
            set {
                this.numberOfDatastoresFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">32.0  none Storage requested by all vms for this storage profile in mega bytes</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("32.0 none Storage requested by all vms for this storage profile in mega bytes")]
        [System.Xml.Serialization.XmlAttributeAttribute("requestedMb")]
        public long requestedMb {
            get {
                return this.requestedMbField;
            }
            set {
                this.requestedMbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedMbSpecified {
            get {
                return this.requestedMbFieldSpecified;
            }
            set {
                this.requestedMbFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">32.0  none Total storage for this storage profile in mega bytes</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("32.0 none Total storage for this storage profile in mega bytes")]
        [System.Xml.Serialization.XmlAttributeAttribute("totalMb")]
        public long totalMb {
            get {
                return this.totalMbField;
            }
            set {
                this.totalMbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalMbSpecified {
            get {
                return this.totalMbFieldSpecified;
            }
            set {
                this.totalMbFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">32.0  none Storage used by entities associated with this storage profile in mega bytes</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("32.0 none Storage used by entities associated with this storage profile in mega bytes")]
        [System.Xml.Serialization.XmlAttributeAttribute("usedMb")]
        public long usedMb {
            get {
                return this.usedMbField;
            }
            set {
                this.usedMbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usedMbSpecified {
            get {
                return this.usedMbFieldSpecified;
            }
            set {
                this.usedMbFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">32.0  none Provisioned storage for this storage profile in mega bytes</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("32.0 none Provisioned storage for this storage profile in mega bytes")]
        [System.Xml.Serialization.XmlAttributeAttribute("provisionedMb")]
        public long provisionedMb {
            get {
                return this.provisionedMbField;
            }
            set {
                this.provisionedMbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool provisionedMbSpecified {
            get {
                return this.provisionedMbFieldSpecified;
            }
            set {
                this.provisionedMbFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">34.0  none Comma-separated list of capabilities supported by this storage profile</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("34.0 none Comma-separated list of capabilities supported by this storage profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("capabilities")]
        public string capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">34.0  none Number of capabilities supported by this storage profile</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("34.0 none Number of capabilities supported by this storage profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfCapabilities")]
        public int numberOfCapabilities {
            get {
                return this.numberOfCapabilitiesField;
            }
            set {
                this.numberOfCapabilitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfCapabilitiesSpecified {
            get {
                return this.numberOfCapabilitiesFieldSpecified;
            }
            set {
                this.numberOfCapabilitiesFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("5.1 Type for a single strandedItem query result in records format. 5.1 always A single strandedItem query result in records format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultStrandedItemRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("StrandedItemRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultStrandedItemRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private string descriptionField;
        
        private string vimObjectTypeField;
        
        private string parentNameField;
        
        private System.DateTime deletionDateField;
        
        private bool deletionDateFieldSpecified;
        
        private string messageField;
        
        private string parentField;
        
        private int numberOfPurgeAttemptsField;
        
        private bool numberOfPurgeAttemptsFieldSpecified;
        
        /// <summary>
        /// <para xml:lang="en">5.1  none The name of this stranded item.</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none The name of this stranded item.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">32.0  none Description for the stranded item.</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("32.0 none Description for the stranded item.")]
        [System.Xml.Serialization.XmlAttributeAttribute("description")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">5.1  none Vim object type</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Vim object type")]
        [System.Xml.Serialization.XmlAttributeAttribute("vimObjectType")]
        public string vimObjectType {
            get {
                return this.vimObjectTypeField;
            }
            set {
                this.vimObjectTypeField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">5.1  none The name of the parent of the stranded item</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none The name of the parent of the stranded item")]
        [System.Xml.Serialization.XmlAttributeAttribute("parentName")]
        public string parentName {
            get {
                return this.parentNameField;
            }
            set {
                this.parentNameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">5.1  none Date when the vCD object is deleted</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Date when the vCD object is deleted")]
        [System.Xml.Serialization.XmlAttributeAttribute("deletionDate", DataType="dateTime")]
        public System.DateTime deletionDate {
            get {
                return this.deletionDateField;
            }
            set {
                this.deletionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deletionDateSpecified {
            get {
                return this.deletionDateFieldSpecified;
            }
            set {
                this.deletionDateFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">5.1  none message</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none message")]
        [System.Xml.Serialization.XmlAttributeAttribute("message")]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">5.1  none The href of the parent of the stranded item</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none The href of the parent of the stranded item")]
        [System.Xml.Serialization.XmlAttributeAttribute("parent")]
        public string parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">5.1  none Shows  if purging of the item from a vCenter has failed</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Shows if purging of the item from a vCenter has failed")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfPurgeAttempts")]
        public int numberOfPurgeAttempts {
            get {
                return this.numberOfPurgeAttemptsField;
            }
            set {
                this.numberOfPurgeAttemptsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfPurgeAttemptsSpecified {
            get {
                return this.numberOfPurgeAttemptsFieldSpecified;
            }
            set {
                this.numberOfPurgeAttemptsFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("1.5 Type for a single strandedUser query result in records format. 1.5 always A single strandedUser query result in records format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultStrandedUserRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("StrandedUserRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultStrandedUserRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private string fullNameField;
        
        private bool isInSyncField;
        
        private bool isInSyncFieldSpecified;
        
        private int numberOfDeployedVMsField;
        
        private bool numberOfDeployedVMsFieldSpecified;
        
        private int numberOfStoredVMsField;
        
        private bool numberOfStoredVMsFieldSpecified;
        
        private string orgField;
        
        /// <summary>
        /// <para xml:lang="en">1.5  none The name of a stranded user.</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none The name of a stranded user.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none The full name of this user.</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none The full name of this user.")]
        [System.Xml.Serialization.XmlAttributeAttribute("fullName")]
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none True if this list is up to date.</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this list is up to date.")]
        [System.Xml.Serialization.XmlAttributeAttribute("isInSync")]
        public bool isInSync {
            get {
                return this.isInSyncField;
            }
            set {
                this.isInSyncField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isInSyncSpecified {
            get {
                return this.isInSyncFieldSpecified;
            }
            set {
                this.isInSyncFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Number of deployed VMs</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Number of deployed VMs")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfDeployedVMs")]
        public int numberOfDeployedVMs {
            get {
                return this.numberOfDeployedVMsField;
            }
            set {
                this.numberOfDeployedVMsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDeployedVMsSpecified {
            get {
                return this.numberOfDeployedVMsFieldSpecified;
            }
            set {
                this.numberOfDeployedVMsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Number of stored VMs</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Number of stored VMs")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfStoredVMs")]
        public int numberOfStoredVMs {
            get {
                return this.numberOfStoredVMsField;
            }
            set {
                this.numberOfStoredVMsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfStoredVMsSpecified {
            get {
                return this.numberOfStoredVMsFieldSpecified;
            }
            set {
                this.numberOfStoredVMsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">5.1  none Organization reference or id</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Organization reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("org")]
        public string org {
            get {
                return this.orgField;
            }
            set {
                this.orgField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("1.5 Type for a single task query result in records format. 1.5 always A single task query result in records format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultTaskRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("TaskRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultTaskRecordType : QueryResultRecordType {
        
        private string orgField;
        
        private string orgNameField;
        
        private string nameField;

        private string operationFullField;

        private string messageField;

        private System.DateTime startDateField;
        
        private bool startDateFieldSpecified;
        
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
        private string statusField;
        
        private int progressField;
        
        private bool progressFieldSpecified;
        
        private string ownerNameField;
        
        private string _objectField;
        
        private string objectTypeField;
        
        private string objectNameField;
        
        private string serviceNamespaceField;
        
        private string currentStepNameField;
        
        private int currentStepProgressField;
        
        private bool currentStepProgressFieldSpecified;
        
        private System.DateTime currentStepStartDateField;
        
        private bool currentStepStartDateFieldSpecified;
        
        private System.DateTime currentStepEndDateField;
        
        private bool currentStepEndDateFieldSpecified;
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Organization reference or id</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Organization reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("org")]
        public string org {
            get {
                return this.orgField;
            }
            set {
                this.orgField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Organization name</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Organization name")]
        [System.Xml.Serialization.XmlAttributeAttribute("orgName")]
        public string orgName {
            get {
                return this.orgNameField;
            }
            set {
                this.orgNameField = value;
            }
        }

        /// <summary>
        /// <para xml:lang="en">1.5  none The name of this task.</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none The name of this task.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">30.0  none The full human readable name of this task.</para>
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("30.0 none The full human readable name of this task.")]
        [System.Xml.Serialization.XmlAttributeAttribute("operationFull")]
        public string operationFull
        {
            get {
                return this.operationFullField;
            }
            set {
                this.operationFullField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">32.0  none message</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("32.0 none message")]
        [System.Xml.Serialization.XmlAttributeAttribute("message")]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Start date</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Start date")]
        [System.Xml.Serialization.XmlAttributeAttribute("startDate", DataType="dateTime")]
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none End date</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none End date")]
        [System.Xml.Serialization.XmlAttributeAttribute("endDate", DataType="dateTime")]
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Status</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Status")]
        [System.Xml.Serialization.XmlAttributeAttribute("status")]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">9.0  none Progress of the task, expressed as a percentage.</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("9.0 none Progress of the task, expressed as a percentage.")]
        [System.Xml.Serialization.XmlAttributeAttribute("progress")]
        public int progress {
            get {
                return this.progressField;
            }
            set {
                this.progressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressSpecified {
            get {
                return this.progressFieldSpecified;
            }
            set {
                this.progressFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Owner name</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Owner name")]
        [System.Xml.Serialization.XmlAttributeAttribute("ownerName")]
        public string ownerName {
            get {
                return this.ownerNameField;
            }
            set {
                this.ownerNameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Object</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Object")]
        [System.Xml.Serialization.XmlAttributeAttribute("object")]
        public string _object {
            get {
                return this._objectField;
            }
            set {
                this._objectField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Object type</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Object type")]
        [System.Xml.Serialization.XmlAttributeAttribute("objectType")]
        public string objectType {
            get {
                return this.objectTypeField;
            }
            set {
                this.objectTypeField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Object name</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Object name")]
        [System.Xml.Serialization.XmlAttributeAttribute("objectName")]
        public string objectName {
            get {
                return this.objectNameField;
            }
            set {
                this.objectNameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">5.1  none Service name space</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Service name space")]
        [System.Xml.Serialization.XmlAttributeAttribute("serviceNamespace")]
        public string serviceNamespace {
            get {
                return this.serviceNamespaceField;
            }
            set {
                this.serviceNamespaceField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">ALPHA  none name of the current step</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("ALPHA none name of the current step")]
        [System.Xml.Serialization.XmlAttributeAttribute("currentStepName")]
        public string currentStepName {
            get {
                return this.currentStepNameField;
            }
            set {
                this.currentStepNameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">ALPHA  none progress of the current step</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("ALPHA none progress of the current step")]
        [System.Xml.Serialization.XmlAttributeAttribute("currentStepProgress")]
        public int currentStepProgress {
            get {
                return this.currentStepProgressField;
            }
            set {
                this.currentStepProgressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentStepProgressSpecified {
            get {
                return this.currentStepProgressFieldSpecified;
            }
            set {
                this.currentStepProgressFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">ALPHA  none start time of the current step</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("ALPHA none start time of the current step")]
        [System.Xml.Serialization.XmlAttributeAttribute("currentStepStartDate", DataType="dateTime")]
        public System.DateTime currentStepStartDate {
            get {
                return this.currentStepStartDateField;
            }
            set {
                this.currentStepStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentStepStartDateSpecified {
            get {
                return this.currentStepStartDateFieldSpecified;
            }
            set {
                this.currentStepStartDateFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">ALPHA  none stop time of the current step</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("ALPHA none stop time of the current step")]
        [System.Xml.Serialization.XmlAttributeAttribute("currentStepEndDate", DataType="dateTime")]
        public System.DateTime currentStepEndDate {
            get {
                return this.currentStepEndDateField;
            }
            set {
                this.currentStepEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentStepEndDateSpecified {
            get {
                return this.currentStepEndDateFieldSpecified;
            }
            set {
                this.currentStepEndDateFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("1.5 Container type for query results in records format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultType : ResourceType {
        
        private string nameField;
        
        private string pageSizeField;
        
        private string pageField;
        
        /// <summary>
        /// <para xml:lang="en">none  The name of the query that generated this result set.</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("none The name of the query that generated this result set.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">none  The size of the pages into which the full result list is split.</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("none The size of the pages into which the full result list is split.")]
        [System.Xml.Serialization.XmlAttributeAttribute("pageSize")]
        public string pageSize {
            get {
                return this.pageSizeField;
            }
            set {
                this.pageSizeField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">none  The presented page of the full result list.</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("none The presented page of the full result list.")]
        [System.Xml.Serialization.XmlAttributeAttribute("page")]
        public string page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("1.5 38.1 Type for a single user query result in records format. 1.5 38.1 always A single user query result in records format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultUserRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("UserRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultUserRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private string fullNameField;
        
        private bool isEnabledField;
        
        private bool isEnabledFieldSpecified;
        
        private int numberOfDeployedVMsField;
        
        private bool numberOfDeployedVMsFieldSpecified;
        
        private int deployedVMQuotaField;
        
        private bool deployedVMQuotaFieldSpecified;
        
        private int numberOfStoredVMsField;
        
        private bool numberOfStoredVMsFieldSpecified;
        
        private int storedVMQuotaField;
        
        private bool storedVMQuotaFieldSpecified;
        
        private bool isLdapUserField;
        
        private bool isLdapUserFieldSpecified;
        
        private bool isExternalField;
        
        private bool isExternalFieldSpecified;
        
        private string identityProviderTypeField;

        private bool isLockedField;

        private bool isLockedFieldSpecified;

        private string roleNamesField;

        /// <summary>
        /// <para xml:lang="en">1.5  none The name of this user.</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none The name of this user.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none The full name of this user.</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none The full name of this user.")]
        [System.Xml.Serialization.XmlAttributeAttribute("fullName")]
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none True if this entity is enabled</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is enabled")]
        [System.Xml.Serialization.XmlAttributeAttribute("isEnabled")]
        public bool isEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified {
            get {
                return this.isEnabledFieldSpecified;
            }
            set {
                this.isEnabledFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Number of deployed VMs</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Number of deployed VMs")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfDeployedVMs")]
        public int numberOfDeployedVMs {
            get {
                return this.numberOfDeployedVMsField;
            }
            set {
                this.numberOfDeployedVMsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDeployedVMsSpecified {
            get {
                return this.numberOfDeployedVMsFieldSpecified;
            }
            set {
                this.numberOfDeployedVMsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5 35.0 37.0  none Running VMs Quota</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 35.0 37.0 none Running VMs Quota")]
        [System.Xml.Serialization.XmlAttributeAttribute("deployedVMQuota")]
        public int deployedVMQuota {
            get {
                return this.deployedVMQuotaField;
            }
            set {
                this.deployedVMQuotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deployedVMQuotaSpecified {
            get {
                return this.deployedVMQuotaFieldSpecified;
            }
            set {
                this.deployedVMQuotaFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Number of stored VMs</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Number of stored VMs")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfStoredVMs")]
        public int numberOfStoredVMs {
            get {
                return this.numberOfStoredVMsField;
            }
            set {
                this.numberOfStoredVMsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfStoredVMsSpecified {
            get {
                return this.numberOfStoredVMsFieldSpecified;
            }
            set {
                this.numberOfStoredVMsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5 35.0 37.0  none</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 35.0 37.0 none")]
        [System.Xml.Serialization.XmlAttributeAttribute("storedVMQuota")]
        public int storedVMQuota {
            get {
                return this.storedVMQuotaField;
            }
            set {
                this.storedVMQuotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storedVMQuotaSpecified {
            get {
                return this.storedVMQuotaFieldSpecified;
            }
            set {
                this.storedVMQuotaFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5 35.0  none If the identity provider type is INTEGRATED, true if the user was imported from LDAP</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 35.0 none If the identity provider type is INTEGRATED, true if the user was imported from LDAP")]
        [System.Xml.Serialization.XmlAttributeAttribute("isLdapUser")]
        public bool isLdapUser {
            get {
                return this.isLdapUserField;
            }
            set {
                this.isLdapUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isLdapUserSpecified {
            get {
                return this.isLdapUserFieldSpecified;
            }
            set {
                this.isLdapUserFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">35.0  none On creation, specifies whether this user should be imported from the organization's LDAP service or created locally.  Ignored if ProviderType is SAML or OAUTH.  On retrieval, indicates whether the user is local or imported.</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("35.0 none On creation, specifies whether this user should be imported from the organization's LDAP service or created locally. Ignored if ProviderType is SAML or OAUTH. On retrieval, indicates whether the user is local or imported.")]
        [System.Xml.Serialization.XmlAttributeAttribute("isExternal")]
        public bool isExternal {
            get {
                return this.isExternalField;
            }
            set {
                this.isExternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isExternalSpecified {
            get {
                return this.isExternalFieldSpecified;
            }
            set {
                this.isExternalFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">5.1  none Shows the identity provider type of the user</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Shows the identity provider type of the user")]
        [System.Xml.Serialization.XmlAttributeAttribute("identityProviderType")]
        public string identityProviderType {
            get {
                return this.identityProviderTypeField;
            }
            set {
                this.identityProviderTypeField = value;
            }
        }

        /// <summary>
        /// <para xml:lang="en">31.0  none True if user account is locked</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("31.0 none True if user account is locked")]
        [System.Xml.Serialization.XmlAttributeAttribute("isLocked")]
        public bool isLocked {
            get {
                return this.isLockedField;
            }
            set {
                this.isLockedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isLockedSpecified {
            get {
                return this.isLockedFieldSpecified;
            }
            set {
                this.isLockedFieldSpecified = value;
            }
        }

        /// <summary>
        /// <para xml:lang="en">31.0  none User role names</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("31.0 none User role names")]
        [System.Xml.Serialization.XmlAttributeAttribute("roleNames")]
        public string roleNames {
            get {
                return this.roleNamesField;
            }
            set {
                this.roleNamesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("1.5 Type for a single vAppNetwork query result in records format. 1.5 always A single vAppNetwork query result in records format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultVAppNetworkRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VAppNetworkRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultVAppNetworkRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private string ipScopeIdField;
        
        private bool isIpScopeInheritedField;
        
        private bool isIpScopeInheritedFieldSpecified;
        
        private string gatewayField;
        
        private string netmaskField;
        
        private int subnetPrefixLengthField;
        
        private bool subnetPrefixLengthFieldSpecified;
        
        private string dns1Field;
        
        private string dns2Field;
        
        private string dnsSuffixField;

        private string parentNetworkIdField;

        private string vAppField;
        
        private string vAppNameField;
        
        private bool isBusyField;
        
        private bool isBusyFieldSpecified;
        
        /// <summary>
        /// <para xml:lang="en">1.5  none The name of this network.</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none The name of this network.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none IP scope object</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none IP scope object")]
        [System.Xml.Serialization.XmlAttributeAttribute("ipScopeId")]
        public string ipScopeId {
            get {
                return this.ipScopeIdField;
            }
            set {
                this.ipScopeIdField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none True if this network's IP scope is inherited.</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this network's IP scope is inherited.")]
        [System.Xml.Serialization.XmlAttributeAttribute("isIpScopeInherited")]
        public bool isIpScopeInherited {
            get {
                return this.isIpScopeInheritedField;
            }
            set {
                this.isIpScopeInheritedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isIpScopeInheritedSpecified {
            get {
                return this.isIpScopeInheritedFieldSpecified;
            }
            set {
                this.isIpScopeInheritedFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Gateway</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Gateway")]
        [System.Xml.Serialization.XmlAttributeAttribute("gateway")]
        public string gateway {
            get {
                return this.gatewayField;
            }
            set {
                this.gatewayField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Netmask</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Netmask")]
        [System.Xml.Serialization.XmlAttributeAttribute("netmask")]
        public string netmask {
            get {
                return this.netmaskField;
            }
            set {
                this.netmaskField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Prefix length</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Prefix length")]
        [System.Xml.Serialization.XmlAttributeAttribute("subnetPrefixLength")]
        public int subnetPrefixLength {
            get {
                return this.subnetPrefixLengthField;
            }
            set {
                this.subnetPrefixLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subnetPrefixLengthSpecified {
            get {
                return this.subnetPrefixLengthFieldSpecified;
            }
            set {
                this.subnetPrefixLengthFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Primary DNS</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Primary DNS")]
        [System.Xml.Serialization.XmlAttributeAttribute("dns1")]
        public string dns1 {
            get {
                return this.dns1Field;
            }
            set {
                this.dns1Field = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Secondary DNS</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Secondary DNS")]
        [System.Xml.Serialization.XmlAttributeAttribute("dns2")]
        public string dns2 {
            get {
                return this.dns2Field;
            }
            set {
                this.dns2Field = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none DNS suffix</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none DNS suffix")]
        [System.Xml.Serialization.XmlAttributeAttribute("dnsSuffix")]
        public string dnsSuffix {
            get {
                return this.dnsSuffixField;
            }
            set {
                this.dnsSuffixField = value;
            }
        }

        /// <summary>
        /// <para xml:lang="en">38.0  none parentNetworkId</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("38.0 none parentNetworkId")]
        [System.Xml.Serialization.XmlAttributeAttribute("parentNetworkId")]
        public string parentNetworkId {
            get {
                return this.parentNetworkIdField;
            }
            set {
                this.parentNetworkIdField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none VApp reference or id</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none VApp reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("vApp")]
        public string vApp {
            get {
                return this.vAppField;
            }
            set {
                this.vAppField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Vapp name</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Vapp name")]
        [System.Xml.Serialization.XmlAttributeAttribute("vAppName")]
        public string vAppName {
            get {
                return this.vAppNameField;
            }
            set {
                this.vAppNameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none True if this entity is busy</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is busy")]
        [System.Xml.Serialization.XmlAttributeAttribute("isBusy")]
        public bool isBusy {
            get {
                return this.isBusyField;
            }
            set {
                this.isBusyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified {
            get {
                return this.isBusyFieldSpecified;
            }
            set {
                this.isBusyFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("1.5 30.0 Type for a single vAppOrgNetworkRelation query result in records format. 1.5 always A single vAppOrgNetworkRelation query result in records format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultVAppOrgNetworkRelationRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VAppOrgNetworkRelationRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultVAppOrgNetworkRelationRecordType : QueryResultRecordType {
        
        private string nameField;
        
        private string orgField;
        
        private string orgNetworkField;
        
        private string orgNetworkNameField;
        
        private string configurationTypeField;
        
        private string statusField;
        
        private string ownerNameField;
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Entity name</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Entity name")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Organization reference or id</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Organization reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("org")]
        public string org {
            get {
                return this.orgField;
            }
            set {
                this.orgField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Network reference or id</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Network reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("orgNetwork")]
        public string orgNetwork {
            get {
                return this.orgNetworkField;
            }
            set {
                this.orgNetworkField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Network name</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Network name")]
        [System.Xml.Serialization.XmlAttributeAttribute("orgNetworkName")]
        public string orgNetworkName {
            get {
                return this.orgNetworkNameField;
            }
            set {
                this.orgNetworkNameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Configuration Type</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Configuration Type")]
        [System.Xml.Serialization.XmlAttributeAttribute("configurationType")]
        public string configurationType {
            get {
                return this.configurationTypeField;
            }
            set {
                this.configurationTypeField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Status</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Status")]
        [System.Xml.Serialization.XmlAttributeAttribute("status")]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">1.5  none Owner name</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("1.5 none Owner name")]
        [System.Xml.Serialization.XmlAttributeAttribute("ownerName")]
        public string ownerName {
            get {
                return this.ownerNameField;
            }
            set {
                this.ownerNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("5.1 Type for a single vAppOrgVdcNetworkRelation query result in records format. 5.1 always A single vAppOrgVdcNetworkRelation query result in records format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultVAppOrgVdcNetworkRelationRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VAppOrgVdcNetworkRelationRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultVAppOrgVdcNetworkRelationRecordType : QueryResultRecordType {
        
        private string entityTypeField;
        
        private string nameField;
        
        private string orgField;
        
        private string orgVdcNetworkField;
        
        private string orgVdcNetworkNameField;
        
        private string statusField;
        
        private string ownerNameField;
        
        /// <summary>
        /// <para xml:lang="en">5.1  none Configuration Type</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Configuration Type")]
        [System.Xml.Serialization.XmlAttributeAttribute("entityType")]
        public string entityType {
            get {
                return this.entityTypeField;
            }
            set {
                this.entityTypeField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">5.1  none Entity name</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Entity name")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">5.1  none Organization reference or id</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Organization reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("org")]
        public string org {
            get {
                return this.orgField;
            }
            set {
                this.orgField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">5.1  none Network reference or id</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Network reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("orgVdcNetwork")]
        public string orgVdcNetwork {
            get {
                return this.orgVdcNetworkField;
            }
            set {
                this.orgVdcNetworkField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">5.1  none Network name</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Network name")]
        [System.Xml.Serialization.XmlAttributeAttribute("orgVdcNetworkName")]
        public string orgVdcNetworkName {
            get {
                return this.orgVdcNetworkNameField;
            }
            set {
                this.orgVdcNetworkNameField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">5.1  none Status</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Status")]
        [System.Xml.Serialization.XmlAttributeAttribute("status")]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">5.1  none Owner name</para>
        ///         </summary>
        [System.ComponentModel.DescriptionAttribute("5.1 none Owner name")]
        [System.Xml.Serialization.XmlAttributeAttribute("ownerName")]
        public string ownerName {
            get {
                return this.ownerNameField;
            }
            set {
                this.ownerNameField = value;
            }
        }
    }
}
