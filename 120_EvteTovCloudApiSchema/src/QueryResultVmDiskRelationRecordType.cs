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
    [XmlTypeAttribute("QueryResultVmDiskRelationRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("VmDiskRelationRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("5.1 Type for a single vmDiskRelation query result in records format. 5.1 always A single vmDiskRelation query result in records format.")]
    public class QueryResultVmDiskRelationRecordType : QueryResultRecordType
    {
        [XmlAttributeAttribute("vdc")]
        [Description("5.1 none vDc reference or id")]
        public string vdc { get; set; }
        [XmlAttributeAttribute("disk")]
        [Description("5.1 none Disk reference or id")]
        public string disk { get; set; }
        [XmlAttributeAttribute("vm")]
        [Description("5.1 none Virtual machine reference or id")]
        public string vm { get; set; }
    }
}
