namespace EvteTo.vCloud.Api.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(TypeName = "QueryResultAdminApiDefinitionRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.evteto.com/vcloud/v1.5", ElementName = "AdminApiDefinitionRecord")]
    [System.ComponentModel.Description("5.1 Type for a single adminApiDefinition query result in records format. 5.1 always A single adminApiDefinition query result in records format.")]
    public class QueryResultAdminApiDefinitionRecordType : QueryResultRecordType
    {

        [System.Xml.Serialization.XmlAttribute(AttributeName = "name")]
        [System.ComponentModel.Description("5.1 none API definition name")]
        public string name
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "entryPoint")]
        [System.ComponentModel.Description("5.1 none API definition entry point")]
        public string entryPoint
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "service")]
        [System.ComponentModel.Description("5.1 none Service reference or id")]
        public string service
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "namespace")]
        [System.ComponentModel.Description("5.1 none API definition namespace.")]
        public string _namespace
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "apiVendor")]
        [System.ComponentModel.Description("5.1 none API definition vendor.")]
        public string apiVendor
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "serviceName")]
        [System.ComponentModel.Description("5.1 none Service name")]
        public string serviceName
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "serviceNamespace")]
        [System.ComponentModel.Description("5.1 none Service namespace")]
        public string serviceNamespace
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "serviceVendor")]
        [System.ComponentModel.Description("5.1 none Service vendor")]
        public string serviceVendor
        {
            get;
            set;
        }
    }
}
