namespace EvteTo.vCloud.Api.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(TypeName = "QueryResultAdminAllocatedExternalAddressRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.evteto.com/vcloud/v1.5", ElementName = "AdminAllocatedExternalAddressRecord")]
    [System.ComponentModel.Description("1.5 30.0 Type for a single adminAllocatedExternalAddress query result in records format. 1.5 always A single adminAllocatedExternalAddress query result in records format.")]
    public class QueryResultAdminAllocatedExternalAddressRecordType : QueryResultRecordType
    {

        [System.Xml.Serialization.XmlAttribute(AttributeName = "network")]
        [System.ComponentModel.Description("1.5 none Network reference or id")]
        public string network
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "ipAddress")]
        [System.ComponentModel.Description("1.5 none Allocated IP address")]
        public string ipAddress
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "linkedNetwork")]
        [System.ComponentModel.Description("1.5 none Linked network reference or id")]
        public string linkedNetwork
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "org")]
        [System.ComponentModel.Description("1.5 none Organization reference or id")]
        public string org
        {
            get;
            set;
        }
    }
}
