namespace EvteTo.vCloud.Api.Schema
{
    /// <summary>
    /// <para type="description">5.1 Type for a single externalLocalization query result in records format. 5.1 always A single externalLocalization query result in records format.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "QueryResultExternalLocalizationRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ExternalLocalizationRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("5.1 Type for a single externalLocalization query result in records format. 5.1 always A single externalLocalization query result in records format.")]
    public class QueryResultExternalLocalizationRecordType : QueryResultRecordType
    {
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none Service namespace")]
        public string serviceNamespace { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none Locale")]
        public string locale { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none Localization template key")]
        public string key { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none Localization template value")]
        public string value { get; set; }
    }

    /// <summary>
    /// <para type="description">5.1 Type for a single fileDescriptor query result in records format. 5.1 always A single fileDescriptor query result in records format.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "QueryResultFileDescriptorRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("FileDescriptorRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("5.1 Type for a single fileDescriptor query result in records format. 5.1 always A single fileDescriptor query result in records format.")]
    public class QueryResultFileDescriptorRecordType : QueryResultRecordType
    {
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none File URL.")]
        public string fileUrl { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none Reference to the API definition owner of the file descriptor")]
        public string apiDefinition { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none File mime type.")]
        public string fileMimeType { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none File name.")]
        public string name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none API definition name")]
        public string apiName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none API definition namespace")]
        public string apiNamespace { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none API definition vendor")]
        public string apiVendor { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none File descriptor owner service name")]
        public string serviceName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none File descriptor owner service namespace")]
        public string serviceNamespace { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none File descriptor owner service vendor")]
        public string serviceVendor { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none Service reference or id")]
        public string service { get; set; }
    }
}
