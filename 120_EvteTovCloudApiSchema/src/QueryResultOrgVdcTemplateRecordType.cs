namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;

    /// <summary>
    ///1.5 Type for a single orgVdcTemplate query result in records format. 1.5 always A single orgVdcTemplate query result in records format.
    ///</summary>
    [System.ComponentModel.Description("1.5 Type for a single orgVdcTemplate query result in records format. 1.5 always A single orgVdcTemplate query result in records format.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("OrgVdcTemplateRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultOrgVdcTemplateRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultOrgVdcTemplateRecordType : QueryResultRecordType {
        /// <summary>
        ///31.0 none The name of this template.
        ///</summary>
        [System.ComponentModel.Description("31.0 none The name of this template.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get;
            set;
        }

        /// <summary>
        ///31.0 none The description of this template.
        ///</summary>
        [System.ComponentModel.Description("31.0 none The description of this template.")]
        [System.Xml.Serialization.XmlAttributeAttribute("description")]
        public string description {
            get;
            set;
        }

        /// <summary>
        ///31.0 none
        ///</summary>
        [System.ComponentModel.Description("31.0 none")]
        [System.Xml.Serialization.XmlAttributeAttribute("org")]
        public string org {
            get;
            set;
        }
    }
}
