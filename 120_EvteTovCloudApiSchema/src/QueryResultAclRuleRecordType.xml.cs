namespace EvteTo.vCloud.Api.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(TypeName = "QueryResultAclRuleRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.evteto.com/vcloud/v1.5", ElementName = "AclRuleRecord")]
    [System.ComponentModel.Description("5.1 Type for a single aclRule query result in records format. 5.1 always A single aclRule query result in records format.")]
    public class QueryResultAclRuleRecordType : QueryResultRecordType
    {

        [System.Xml.Serialization.XmlAttribute(AttributeName = "org")]
        [System.ComponentModel.Description("5.1 none Organization reference or id.")]
        public string org
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "principal")]
        [System.ComponentModel.Description("5.1 none Principal reference.")]
        public string principal
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "name")]
        [System.ComponentModel.Description("5.1 none The name of the ACL rule.")]
        public string name
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "serviceResource")]
        [System.ComponentModel.Description("5.1 none ServiceResource reference or id.")]
        public string serviceResource
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "principalType")]
        [System.ComponentModel.Description("5.1 none Principal type - user or right.")]
        public string principalType
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "resourceClassAction")]
        [System.ComponentModel.Description("5.1 none Resource class action reference or id.")]
        public string resourceClassAction
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "orgAccess")]
        [System.ComponentModel.Description("5.1 none Organization Access - Entity, Shared or Published.")]
        public string orgAccess
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "serviceResourceAccess")]
        [System.ComponentModel.Description("5.1 none Service Resource Access - Entity or Shared .")]
        public string serviceResourceAccess
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "principalAccess")]
        [System.ComponentModel.Description("5.1 none Principal Access - Entity or Shared.")]
        public string principalAccess
        {
            get;
            set;
        }
    }
}
