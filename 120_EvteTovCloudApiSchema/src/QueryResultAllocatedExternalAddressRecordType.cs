namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("1.5 30.0 Type for a single allocatedExternalAddress query result in records format. 1.5 always A single allocatedExternalAddress query result in records format.")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultAllocatedExternalAddressRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AllocatedExternalAddressRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultAllocatedExternalAddressRecordType : QueryResultRecordType {
        [System.ComponentModel.DescriptionAttribute("1.5 none Network reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string network {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Allocated IP address")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ipAddress {
            get;
            set;
        }

        [System.ComponentModel.DescriptionAttribute("1.5 none Linked network reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string linkedNetwork {
            get;
            set;
        }
    }
}
