namespace EvteTo.vCloud.Api.Schema
{
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CellRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("1.5 Type for a single cell query result in records format. 1.5 always A single cell query result in records format.")]
    public class QueryResultCellRecordType : QueryResultRecordType
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Primary IP")]
        public string primaryIp { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none The Cell name")]
        public string name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none True if the cell is active")]
        public int isActive { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 34.0 none True if the cell is in vCenter inventory.")]
        public int isEvteToVc { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEvteToVcSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "dateTime")]
        [System.ComponentModel.Description("1.5 none Build date")]
        public System.DateTime buildDate { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buildDateSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Version")]
        public string version { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ConditionRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("5.1 35.0 Type for a single condition query result in records format. 5.1 35.0 always A single condition query result in records format.")]
    public class QueryResultConditionRecordType : QueryResultRecordType
    {

        [System.Xml.Serialization.XmlAttributeAttribute("object")]
        [System.ComponentModel.Description("5.1 none Reference to the entity")]
        public string _object { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none The type of the object.")]
        public string objectType { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none The severity of the condition. One of RED:the integrity of the object has been compromised and the object may be inaccessible or inoperable. ORANGE: the integrity of the object has been compromised. YELLOW: the condition should be investigated when convenient. BLUE: object is in consistent state.")]
        public string severity { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none A summary of the condition.")]
        public string summary { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none Details of the condition.")]
        public string details { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "dateTime")]
        [System.ComponentModel.Description("5.1 none Date and time when the condition occurred.")]
        public System.DateTime occurenceDate { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool occurenceDateSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("DatastoreProviderVdcRelationRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("1.5 Type for a single datastoreProviderVdcRelation query result in records format. 1.5 always A single datastoreProviderVdcRelation query result in records format.")]
    public class QueryResultDatastoreProviderVdcRelationRecordType : QueryResultRecordType
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none The name of this datastore.")]
        public string name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Datastore type")]
        public string datastoreType { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none True if this entity is enabled")]
        public bool isEnabled { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none True if this entity is deleted")]
        public bool isDeleted { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeletedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("39.0 none True if this entity is distributed")]
        public bool isDistributed { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDistributedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("39.0 none Health of the distribution")]
        public string distributionHealth { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Storage used in MB")]
        public float storageUsedMB { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageUsedMBSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Storage in MB")]
        public float storageMB { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageMBSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Provisioned storage in MB")]
        public float provisionedStorageMB { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool provisionedStorageMBSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Requested storage in MB")]
        public float requestedStorageMB { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedStorageMBSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Virtual center reference or id")]
        public string vc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Vitual center name")]
        public string vcName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Managed object reference")]
        public string moref { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Provider VDC reference or id")]
        public string providerVdc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Datastore reference or id")]
        public string datastore { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("36.0 none True if this storage container is a datastore cluster")]
        public bool datastoreCluster { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datastoreClusterSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("DatastoreRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("1.5 Type for a single datastore query result in records format. 1.5 always A single datastore query result in records format.")]
    public class QueryResultDatastoreRecordType : QueryResultRecordType
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none The name of this datastore.")]
        public string name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Datastore type")]
        public string datastoreType { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none True if this entity is enabled")]
        public bool isEnabled { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none True if this entity is deleted")]
        public bool isDeleted { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeletedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Storage used in MB")]
        public long storageUsedMB { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageUsedMBSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Storage in MB")]
        public long storageMB { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageMBSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Provisioned storage in MB")]
        public long provisionedStorageMB { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool provisionedStorageMBSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Requested storage in MB")]
        public long requestedStorageMB { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedStorageMBSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("39.0 none True if this entity is distributed")]
        public bool isDistributed { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDistributedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("39.0 none Health of the distribution")]
        public string distributionHealth { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Virtual center reference or id")]
        public string vc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Vitual center name")]
        public string vcName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Managed object reference")]
        public string moref { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Number of provider vDCs")]
        public int numberOfProviderVdcs { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfProviderVdcsSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("36.0 none True if this storage container is a datastore cluster")]
        public bool datastoreCluster { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datastoreClusterSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("9.0 none Total IOPS capacity")]
        public long iopsCapacity { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iopsCapacitySpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("9.0 none Total IOPS used (allocated) by all provisioned disks")]
        public long iopsAllocated { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iopsAllocatedSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("DiskRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("5.1 Type for a single disk query result in records format. 5.1 always A single disk query result in records format.")]
    public class QueryResultDiskRecordType : QueryResultRecordType
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none Disk name")]
        public string name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none VDC reference or id")]
        public string vdc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none")]
        public string description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 33.0 33.0 none Size of the disk in bytes")]
        public long sizeB { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeBSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("33.0 none Size of the disk in MB")]
        public long sizeMb { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeMbSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("34.0 37.0 37.0 none IOPS of the disk")]
        public long iops { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iopsSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("37.0 none IOPS Reservation of the disk")]
        public long iopsReservation { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iopsReservationSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("37.0 none IOPS Limit of the disk")]
        public long iopsLimit { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iopsLimitSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("34.0 none True if disk is encrypted")]
        public bool encrypted { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryptedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("36.0 none UUID of the named disk's device backing")]
        public string uuid { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none Datastore reference or id")]
        public string datastore { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none Datastore name")]
        public string datastoreName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none Owner name")]
        public string ownerName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none VDC name")]
        public string vdcName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none In-progress task reference or id")]
        public string task { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none Storage profile reference or id")]
        public string storageProfile { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none Storage profile name")]
        public string storageProfileName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none Disk status")]
        public string status { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none Disk controller type")]
        public string busType { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none Disk controller type description")]
        public string busTypeDesc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none Disk controller subtype")]
        public string busSubType { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none Number of VMs the disk is attached to")]
        public int attachedVmCount { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attachedVmCountSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none True if the disk is already attached.")]
        public bool isAttached { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAttachedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("35.0 36.0 none")]
        public bool isShareable { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isShareableSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("36.0 none Sharing type of the named disk")]
        public string sharingType { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("DvSwitchRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("1.5 Type for a single dvSwitch query result in records format. 1.5 always A single dvSwitch query result in records format.")]
    public class QueryResultDvSwitchRecordType : QueryResultRecordType
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Managed object reference of DV Switch")]
        public string moref { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Virtual center name")]
        public string name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Virtual center reference or id")]
        public string vc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Vitual center name")]
        public string vcName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none True if the associated vCenter is enabled.")]
        public bool isVCEnabled { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVCEnabledSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("EdgeGatewayRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("5.1 Type for a single edgeGateway query result in records format. 5.1 always A single edgeGateway query result in records format.")]
    public class QueryResultEdgeGatewayRecordType : QueryResultRecordType
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none EdgeGateway name.")]
        public string name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none VDC Reference or ID")]
        public string vdc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none Number of external networks connected to the edgeGateway.")]
        public int numberOfExtNetworks { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfExtNetworksSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none Number of org VDC networks connected to the edgeGateway")]
        public int numberOfOrgNetworks { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfOrgNetworksSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none True if this Edge Gateway is busy.")]
        public bool isBusy { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("32.0 none")]
        public string edgeGatewayType { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("29.0 none")]
        public string orgVdcName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("32.0 none Organization name")]
        public string orgName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("29.0 none Available networks count")]
        public int availableNetCount { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool availableNetCountSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none")]
        public string gatewayStatus { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none High Availability Status of the edgeGateway")]
        public string haStatus { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("7.0 none Is Advanced Networking Enabled")]
        public bool advancedNetworkingEnabled { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool advancedNetworkingEnabledSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("29.0 none True if Distributed Routing for this Edge Gateway is enabled")]
        public bool distributedRoutingEnabled { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distributedRoutingEnabledSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("31.0 none Id of the egress point using this gateway")]
        public string egressPointId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("35.0 none VDC Group Id")]
        public string vdcGroupId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("35.0 none VDC Group Name")]
        public string vdcGroupName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("39.0 none Deployment Mode")]
        public string deploymentMode { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("EventRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("1.5 34.0 Type for a single event query result in records format. 1.5 34.0 always A single event query result in records format.")]
    public class QueryResultEventRecordType : QueryResultRecordType
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("31.0 none Event Id")]
        public string eventId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Event type")]
        public string eventType { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "dateTime")]
        [System.ComponentModel.Description("1.5 none Time stamp")]
        public System.DateTime timeStamp { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeStampSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Event status")]
        public int eventStatus { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventStatusSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none User name")]
        public string userName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Organization name")]
        public string orgName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Entity type")]
        public string entityType { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Entity name")]
        public string entityName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("31.0 none Description")]
        public string description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("31.0 none Details")]
        public string details { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.1 none Service name space")]
        public string serviceNamespace { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Entity reference or id")]
        public string entity { get; set; }
    }
}
