namespace EvteTo.vCloud.Api.Schema
{
    /// <summary>
    /// <para type="description">32.0 Type for a single gatewayUplinks query result in records format. 32.0 always A single gatewayUplinks query result in records format.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "QueryResultGatewayUplinksRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("GatewayUplinksRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("32.0 Type for a single gatewayUplinks query result in records format. 32.0 always A single gatewayUplinks query result in records format.")]
    public class QueryResultGatewayUplinksRecordType : QueryResultRecordType
    {
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("32.0 none IP address")]
        public string ipAddress { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("32.0 none ID of the gateway that has consumed the ipAddress")]
        public string gatewayId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("32.0 none name of the network from which the ipAddress is consumed")]
        public string networkName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("32.0 none Category under which the ipAddress is consumed")]
        public string category { get; set; }
    }
}
