namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultAdminRoleRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="AdminRoleRecord")]
    [System.ComponentModel.DescriptionAttribute("27.0 Type for a single adminRole query result in records format. 27.0 always A s" +
        "ingle adminRole query result in records format.")]
    public class QueryResultAdminRoleRecordType : QueryResultRecordType {
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DescriptionAttribute("27.0 none")]
        public string name {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("isReadOnly")]
        [System.ComponentModel.DescriptionAttribute("27.0 none")]
        public bool isReadOnly {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isReadOnlySpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("org")]
        [System.ComponentModel.DescriptionAttribute("27.0 none")]
        public string org {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("orgName")]
        [System.ComponentModel.DescriptionAttribute("27.0 none")]
        public string orgName {
            get;
            set;
        }
    }
}
