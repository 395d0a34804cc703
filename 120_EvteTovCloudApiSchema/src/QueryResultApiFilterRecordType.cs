namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("5.1 Type for a single apiFilter query result in records format. 5.1 always A single apiFilter query result in records format.")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultApiFilterRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ApiFilterRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultApiFilterRecordType : QueryResultRecordType {
        [System.ComponentModel.DescriptionAttribute("5.1 none Url pattern on which the extension service is bind.")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string urlPattern {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("5.1 none Service reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string service {
            get;
            set;
        }
    }
}
