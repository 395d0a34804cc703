namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultAdminOrgVdcTemplateRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="AdminOrgVdcTemplateRecord")]
    [System.ComponentModel.DescriptionAttribute("1.5 Type for a single adminOrgVdcTemplate query result in records format. 1.5 alway" +
        "s A single adminOrgVdcTemplate query result in records format.")]
    public class QueryResultAdminOrgVdcTemplateRecordType : QueryResultRecordType {
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DescriptionAttribute("31.0 none The name of this template.")]
        public string name {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("description")]
        [System.ComponentModel.DescriptionAttribute("31.0 none The description of this template.")]
        public string description {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("tenantVisibleName")]
        [System.ComponentModel.DescriptionAttribute("31.0 none The tenant-visible name of this template.")]
        public string tenantVisibleName {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("tenantVisibleDescription")]
        [System.ComponentModel.DescriptionAttribute("31.0 none The tenant-visible description of this template.")]
        public string tenantVisibleDescription {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("networkBackingType")]
        [System.ComponentModel.DescriptionAttribute("35.0 none Network backing type of Vdc Template.")]
        public string networkBackingType {
            get;
            set;
        }
    }
}
