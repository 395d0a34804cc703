// Admin query records of http://www.evteto.com/vcloud/v1.5 that QueryResultRecordsType and QueryResultRecordType name and
// no file declares, in the generator's form, with the attributes that the vCloud provider (061) reads.
namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("QueryResultAdminVdcRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("AdminVdcRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("1.5 Type for a single AdminVdc query result in records format.")]
    public class QueryResultAdminVdcRecordType : QueryResultRecordType
    {
        [XmlAttributeAttribute("name")]
        [Description("1.5 none VDC name")]
        public string name { get; set; }
        [XmlAttributeAttribute("orgName")]
        [Description("1.5 none Organization name")]
        public string orgName { get; set; }
        // org and status are read by the vCloud retriever (108).
        [XmlAttributeAttribute("org")]
        [Description("1.5 none Organization reference or id")]
        public string org { get; set; }
        [XmlAttributeAttribute("status")]
        [Description("1.5 none Status")]
        public string status { get; set; }
        [XmlAttributeAttribute("providerVdc")]
        [Description("1.5 none Provider VDC reference or id")]
        public string providerVdc { get; set; }
        [XmlAttributeAttribute("networkPool")]
        [Description("1.5 none Network pool reference or id")]
        public string networkPool { get; set; }
        [XmlAttributeAttribute("allocationModel")]
        [Description("1.5 none Allocation model")]
        public int allocationModel { get; set; }
        [XmlIgnore()]
        public bool allocationModelSpecified { get; set; }
        [XmlAttributeAttribute("cpuAllocationMhz")]
        [Description("1.5 none cpuAllocationMhz")]
        public long cpuAllocationMhz { get; set; }
        [XmlIgnore()]
        public bool cpuAllocationMhzSpecified { get; set; }
        [XmlAttributeAttribute("cpuLimitMhz")]
        [Description("1.5 none cpuLimitMhz")]
        public long cpuLimitMhz { get; set; }
        [XmlIgnore()]
        public bool cpuLimitMhzSpecified { get; set; }
        [XmlAttributeAttribute("cpuUsedMhz")]
        [Description("1.5 none cpuUsedMhz")]
        public long cpuUsedMhz { get; set; }
        [XmlIgnore()]
        public bool cpuUsedMhzSpecified { get; set; }
        [XmlAttributeAttribute("memoryAllocationMB")]
        [Description("1.5 none memoryAllocationMB")]
        public long memoryAllocationMB { get; set; }
        [XmlIgnore()]
        public bool memoryAllocationMBSpecified { get; set; }
        [XmlAttributeAttribute("memoryLimitMB")]
        [Description("1.5 none memoryLimitMB")]
        public long memoryLimitMB { get; set; }
        [XmlIgnore()]
        public bool memoryLimitMBSpecified { get; set; }
        [XmlAttributeAttribute("memoryUsedMB")]
        [Description("1.5 none memoryUsedMB")]
        public long memoryUsedMB { get; set; }
        [XmlIgnore()]
        public bool memoryUsedMBSpecified { get; set; }
        [XmlAttributeAttribute("storageAllocationMB")]
        [Description("1.5 none storageAllocationMB")]
        public long storageAllocationMB { get; set; }
        [XmlIgnore()]
        public bool storageAllocationMBSpecified { get; set; }
        [XmlAttributeAttribute("storageLimitMB")]
        [Description("1.5 none storageLimitMB")]
        public long storageLimitMB { get; set; }
        [XmlIgnore()]
        public bool storageLimitMBSpecified { get; set; }
        [XmlAttributeAttribute("storageUsedMB")]
        [Description("1.5 none storageUsedMB")]
        public long storageUsedMB { get; set; }
        [XmlIgnore()]
        public bool storageUsedMBSpecified { get; set; }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("QueryResultAdminVAppRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("AdminVAppRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("1.5 Type for a single AdminVApp query result in records format.")]
    public class QueryResultAdminVAppRecordType : QueryResultRecordType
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
        [XmlAttributeAttribute("status")]
        [Description("1.5 none Status")]
        public string status { get; set; }
        [XmlAttributeAttribute("isExpired")]
        [Description("1.5 none True if the vApp lease has expired")]
        public bool isExpired { get; set; }
        [XmlIgnore()]
        public bool isExpiredSpecified { get; set; }
        [XmlAttributeAttribute("cpuAllocationMhz")]
        [Description("1.5 none CPU allocation in MHz")]
        public int cpuAllocationMhz { get; set; }
        [XmlAttributeAttribute("memoryAllocationMB")]
        [Description("1.5 none Memory allocation in MB")]
        public int memoryAllocationMB { get; set; }
        [XmlAttributeAttribute("storageKB")]
        [Description("1.5 none Storage in KB")]
        public long storageKB { get; set; }
        // The members below are read by the vCloud retriever (108).
        [XmlIgnore()]
        public bool memoryAllocationMBSpecified { get; set; }
        [XmlIgnore()]
        public bool storageKBSpecified { get; set; }
        [XmlAttributeAttribute("numberOfVMs")]
        [Description("1.5 none Number of VMs in the vApp")]
        public int numberOfVMs { get; set; }
        [XmlIgnore()]
        public bool numberOfVMsSpecified { get; set; }
        [XmlAttributeAttribute("ownerName")]
        [Description("1.5 none Owner name")]
        public string ownerName { get; set; }
        [XmlAttributeAttribute("creationDate", DataType = "dateTime")]
        [Description("1.5 none Creation date")]
        public DateTime creationDate { get; set; }
        [XmlIgnore()]
        public bool creationDateSpecified { get; set; }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("QueryResultAdminVAppTemplateRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("AdminVAppTemplateRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("1.5 Type for a single AdminVAppTemplate query result in records format.")]
    public class QueryResultAdminVAppTemplateRecordType : QueryResultRecordType
    {
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("QueryResultAdminVmDiskRelationRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("AdminVmDiskRelationRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("5.1 Type for a single AdminVmDiskRelation query result in records format.")]
    public class QueryResultAdminVmDiskRelationRecordType : QueryResultRecordType
    {
    }
}
