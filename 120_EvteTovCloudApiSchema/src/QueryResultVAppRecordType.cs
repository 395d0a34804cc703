namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("QueryResultVAppRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("VAppRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("1.5 Type for a single vApp query result in records format. 1.5 always A single vApp query result in records format.")]
    public class QueryResultVAppRecordType : QueryResultRecordType
    {
        [XmlAttributeAttribute("name")]
        [Description("1.5 none vApp name")]
        public string name { get; set; }
        [XmlAttributeAttribute("vdc")]
        [Description("1.5 none VDC reference or id")]
        public string vdc { get; set; }
        [XmlAttributeAttribute("vdcName")]
        [Description("1.5 none VDC name")]
        public string vdcName { get; set; }
        [XmlAttributeAttribute("description")]
        [Description("1.5 none The description of this vApp.")]
        public string description { get; set; }
        [XmlAttributeAttribute("isPublic")]
        [Description("1.5 none True if this entity is public")]
        public bool isPublic { get; set; }
        [XmlIgnore()]
        public bool isPublicSpecified { get; set; }
        [XmlAttributeAttribute("isEnabled")]
        [Description("1.5 none True if this entity is enabled")]
        public bool isEnabled { get; set; }
        [XmlIgnore()]
        public bool isEnabledSpecified { get; set; }
        [XmlAttributeAttribute("isBusy")]
        [Description("1.5 none True if this entity is busy")]
        public bool isBusy { get; set; }
        [XmlIgnore()]
        public bool isBusySpecified { get; set; }
        [XmlAttributeAttribute("creationDate", DataType = "dateTime")]
        [Description("1.5 none Creation date")]
        public DateTime creationDate { get; set; }
        [XmlIgnore()]
        public bool creationDateSpecified { get; set; }
        [XmlAttributeAttribute("status")]
        [Description("1.5 none Status")]
        public string status { get; set; }
        [XmlAttributeAttribute("ownerName")]
        [Description("1.5 none Owner name")]
        public string ownerName { get; set; }
        [XmlAttributeAttribute("memoryAllocationMB")]
        [Description("34.0 none memoryAllocationMB")]
        public int memoryAllocationMB { get; set; }
        [XmlIgnore()]
        public bool memoryAllocationMBSpecified { get; set; }
        [XmlAttributeAttribute("isDeployed")]
        [Description("1.5 none True if this entity is deployed")]
        public bool isDeployed { get; set; }
        [XmlIgnore()]
        public bool isDeployedSpecified { get; set; }
        [XmlAttributeAttribute("isInMaintenanceMode")]
        [Description("1.5 none True if this entity is in maintenance mode")]
        public bool isInMaintenanceMode { get; set; }
        [XmlIgnore()]
        public bool isInMaintenanceModeSpecified { get; set; }
        [XmlAttributeAttribute("isAutoNature")]
        [Description("VAPP_AUTO_NATURE none True if the parent vApp is a managed vApp")]
        public bool isAutoNature { get; set; }
        [XmlIgnore()]
        public bool isAutoNatureSpecified { get; set; }
        [XmlAttributeAttribute("isExpired")]
        [Description("5.1 none True if this vApp is expired.")]
        public bool isExpired { get; set; }
        [XmlIgnore()]
        public bool isExpiredSpecified { get; set; }
        [XmlAttributeAttribute("numberOfCpus")]
        [Description("34.0 none number of vCpus")]
        public int numberOfCpus { get; set; }
        [XmlIgnore()]
        public bool numberOfCpusSpecified { get; set; }
        [XmlAttributeAttribute("snapshot")]
        [Description("31.0 none True if snapshot exists")]
        public bool snapshot { get; set; }
        [XmlIgnore()]
        public bool snapshotSpecified { get; set; }
        [XmlAttributeAttribute("snapshotCreated", DataType = "dateTime")]
        [Description("31.0 none Snapshot creation date")]
        public DateTime snapshotCreated { get; set; }
        [XmlIgnore()]
        public bool snapshotCreatedSpecified { get; set; }
        [XmlAttributeAttribute("totalStorageAllocatedMb")]
        [Description("34.0 none Total storage allocated to VMs, disks, snapshots, and memory within this vApp (in MB)")]
        public long totalStorageAllocatedMb { get; set; }
        [XmlIgnore()]
        public bool totalStorageAllocatedMbSpecified { get; set; }
        [XmlAttributeAttribute("hasOnlyReplicationModeVms")]
        [Description("38.0 none True if this vApp only contains Replication Tracking VMs in replication mode")]
        public bool hasOnlyReplicationModeVms { get; set; }
        [XmlIgnore()]
        public bool hasOnlyReplicationModeVmsSpecified { get; set; }
        [XmlAttributeAttribute("appId")]
        [Description("38.0 none Application ID by which this application is identified uniquely in the content source")]
        public string appId { get; set; }
        [XmlAttributeAttribute("appTemplateId")]
        [Description("38.0 none ID of the app template record the vApp was sourced from")]
        public string appTemplateId { get; set; }
        [XmlAttributeAttribute("version")]
        [Description("38.0 none Application version")]
        public string version { get; set; }
        [XmlAttributeAttribute("logo")]
        [Description("38.0 none URL of the logo for the application run by this vApp")]
        public string logo { get; set; }
        [XmlAttributeAttribute("appTemplateName")]
        [Description("38.0 none Name of the application run by this vApp")]
        public string appTemplateName { get; set; }
    }
}
