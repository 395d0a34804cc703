namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("1.5 Type for a single blockingTask query result in records format. 1.5 always A single blockingTask query result in records format.")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultBlockingTaskRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("BlockingTaskRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultBlockingTaskRecordType : QueryResultRecordType {
        [System.ComponentModel.DescriptionAttribute("1.5 none Status")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string status {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Operation name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string operationName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Owner reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string owner {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Owner name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ownerName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Originating organization name")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string originatingOrgName {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Organization reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string originatingOrg {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Creation date")]
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "dateTime")]
        public System.DateTime creationDate {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool creationDateSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Expiration time")]
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "dateTime")]
        public System.DateTime expirationTime {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expirationTimeSpecified {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Time action")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string timeoutAction {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none task reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string task {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("32.0 none Description of the blocking task.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Job status")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string jobStatus {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("5.1 none True if this blocking task has an owner.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool hasOwner {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasOwnerSpecified {
            get;
            set;
        }
    }
}
