namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("5.1 Type for a single apiDefinition query result in records format. 5.1 always A single apiDefinition query result in records format.")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultApiDefinitionRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ApiDefinitionRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultApiDefinitionRecordType : QueryResultRecordType {
        [System.ComponentModel.DescriptionAttribute("5.1 none API definition name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("5.1 none API definition entry point")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string entryPoint {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("5.1 none Service reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string service {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("5.1 none API definition namespace.")]
        [System.Xml.Serialization.XmlAttributeAttribute("namespace")]
        public string _namespace {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("5.1 none API definition vendor.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string apiVendor {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("5.1 none Service name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string serviceName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("5.1 none Service namespace")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string serviceNamespace {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("5.1 none Service vendor")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string serviceVendor {
            get;
            set;
        }
    }
}
