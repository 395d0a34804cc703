namespace EvteTo.vCloud.Api.Schema
{
    /// <summary>
    /// <para type="description">5.5 36.2 Type for a single licensingManagedServer query result in records format. 5.5 36.2 always A single licensingManagedServer query result in records format.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "QueryResultLicensingManagedServerRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("LicensingManagedServerRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("5.5 36.2 Type for a single licensingManagedServer query result in records format. 5.5 36.2 always A single licensingManagedServer query result in records format.")]
    public class QueryResultLicensingManagedServerRecordType : QueryResultRecordType
    {
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.5 none Identifier of parent LicensingReportSample record")]
        public string parentSampleId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.5 none Identifier of VC managing this Host")]
        public string virtualCenterId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.5 none 'moref' of this Host")]
        public string managedObjectReference { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.5 none Memory used at time of metrics snapshot")]
        public int memoryUsed { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryUsedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.5 none Memory used at time of metrics snapshot")]
        public int memoryInstalled { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryInstalledSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.5 none Socket count at time of metrics snapshot")]
        public int socketCount { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool socketCountSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.5 none Host name at time of metrics snapshot")]
        public string name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "dateTime")]
        [System.ComponentModel.Description("5.5 none Observation date of metrics snaphost")]
        public System.DateTime observationDate { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool observationDateSpecified { get; set; }
    }

    /// <summary>
    /// <para type="description">5.5 36.2 Type for a single licensingReport query result in records format. 5.5 36.2 always A single licensingReport query result in records format.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "QueryResultLicensingReportRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("LicensingReportRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("5.5 36.2 Type for a single licensingReport query result in records format. 5.5 36.2 always A single licensingReport query result in records format.")]
    public class QueryResultLicensingReportRecordType : QueryResultRecordType
    {
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.5 none Identifier of this report")]
        public string reportId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "dateTime")]
        [System.ComponentModel.Description("5.5 none starting date of report coverage")]
        public System.DateTime startDate { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "dateTime")]
        [System.ComponentModel.Description("5.5 none end date of report coverage")]
        public System.DateTime endDate { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateSpecified { get; set; }
    }

    /// <summary>
    /// <para type="description">5.5 36.2 Type for a single licensingReportSample query result in records format. 5.5 36.2 always A single licensingReportSample query result in records format.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "QueryResultLicensingReportSampleRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("LicensingReportSampleRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("5.5 36.2 Type for a single licensingReportSample query result in records format. 5.5 36.2 always A single licensingReportSample query result in records format.")]
    public class QueryResultLicensingReportSampleRecordType : QueryResultRecordType
    {
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.5 none Identifier of parent report")]
        public string parentReportId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.5 none Identifier of this sample")]
        public string sampleId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "dateTime")]
        [System.ComponentModel.Description("5.5 none Observation date")]
        public System.DateTime observationDate { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool observationDateSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.5 none Amount of virtual RAM used by powered on VMs in the system (in megabyte)")]
        public long allocatedVirtualMemory { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allocatedVirtualMemorySpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.5 none Amount of physical memory used by powered on VMs in the system (in megabyte)")]
        public long physicalMemoryUsed { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool physicalMemoryUsedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.5 none Total amount of physical memory installed in the compute substrate (in megabytes)")]
        public long totalPhysicalMemory { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalPhysicalMemorySpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.5 none Total number of physical sockets installed in the compute substrate")]
        public int physicalSocketCount { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool physicalSocketCountSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.5 none Total number of virtual CPUs used by powered on VMs in the system")]
        public long virtualProcessorCount { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool virtualProcessorCountSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.5 none Total number of active VMs of that particular org type (TODO: really?!)")]
        public long vmCount { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vmCountSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.5 none Whether the content-library subscribing feature is used")]
        public bool subscribingToRemoteSites { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subscribingToRemoteSitesSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.5 none Whether the content-library publishing feature is used")]
        public bool publishingToRemoteSites { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishingToRemoteSitesSpecified { get; set; }
    }

    /// <summary>
    /// <para type="description">5.5 36.2 Type for a single licensingVirtualMachine query result in records format. 5.5 36.2 always A single licensingVirtualMachine query result in records format.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "QueryResultLicensingVirtualMachineRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("LicensingVirtualMachineRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("5.5 36.2 Type for a single licensingVirtualMachine query result in records format. 5.5 36.2 always A single licensingVirtualMachine query result in records format.")]
    public class QueryResultLicensingVirtualMachineRecordType : QueryResultRecordType
    {
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.5 none Identifier of parent LicensingReportSample record")]
        public string parentSampleId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.5 none Identifier of VC managing this VM")]
        public string virtualCenterId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.5 none 'moref' of this VM")]
        public string managedObjectReference { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "dateTime")]
        [System.ComponentModel.Description("5.5 none Observation date of metrics snaphost")]
        public System.DateTime observationDate { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool observationDateSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.5 none Memory used at time of metrics snapshot")]
        public int memory { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memorySpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("5.5 none virtual cpu count used at time of metrics snapshot")]
        public int virtualCpuCount { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool virtualCpuCountSpecified { get; set; }
    }
}
