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
    [XmlTypeAttribute("QueryResultVmGroupsRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("VmGroupsRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("27.0 Type for a single vmGroups query result in records format. 27.0 always A single vmGroups query result in records format.")]
    public class QueryResultVmGroupsRecordType : QueryResultRecordType
    {
        [XmlAttributeAttribute("vmGroupId")]
        [Description("27.0 none The ID of the VM group.")]
        public string vmGroupId { get; set; }
        [XmlAttributeAttribute("vmGroupName")]
        [Description("27.0 none The name of the VM group.")]
        public string vmGroupName { get; set; }
        [XmlAttributeAttribute("clusterMoref")]
        [Description("27.0 none The moref of the cluster containing the VM group.")]
        public string clusterMoref { get; set; }
        [XmlAttributeAttribute("clusterName")]
        [Description("33.0 none The name of the cluster containing the VM group.")]
        public string clusterName { get; set; }
        [XmlAttributeAttribute("vcId")]
        [Description("27.0 none The ID of the vCenter containing the VM group.")]
        public string vcId { get; set; }
        [XmlAttributeAttribute("namedVmGroupId")]
        [Description("33.0 none The ID of the NamedVMGroup for this vmGroup.")]
        public string namedVmGroupId { get; set; }
    }
}
