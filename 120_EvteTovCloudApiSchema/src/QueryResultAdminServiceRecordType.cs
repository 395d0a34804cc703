namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultAdminServiceRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="AdminServiceRecord")]
    [System.ComponentModel.DescriptionAttribute("5.1 Type for a single adminService query result in records format. 5.1 always A " +
        "single adminService query result in records format.")]
    public class QueryResultAdminServiceRecordType : QueryResultRecordType {
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Name of the external service.")]
        public string name {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("enabled")]
        [System.ComponentModel.DescriptionAttribute("5.1 none True if service is enabled.")]
        public bool enabled {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("exchange")]
        [System.ComponentModel.DescriptionAttribute("5.1 none The service exchange.")]
        public string exchange {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("priority")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Service priority.")]
        public int priority {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prioritySpecified {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("routingKey")]
        [System.ComponentModel.DescriptionAttribute("5.1 none The service routing key.")]
        public string routingKey {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("vendor")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Service vendor.")]
        public string vendor {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("namespace")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Service namespace.")]
        public string _namespace {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("isAuthorizationEnabled")]
        [System.ComponentModel.DescriptionAttribute("5.1 none True if authorization is enabled.")]
        public bool isAuthorizationEnabled {
            get;
            set;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAuthorizationEnabledSpecified {
            get;
            set;
        }
    }
}
