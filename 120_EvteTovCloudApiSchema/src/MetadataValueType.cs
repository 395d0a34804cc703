namespace EvteTo.vCloud.Api.Schema
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MetadataValueType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("MetadataValue", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class MetadataValueType : ResourceType
    {
        [Description("false One of:&lt;br&gt; GENERAL&lt;br&gt; SYSTEM")]
        [System.Xml.Serialization.XmlElementAttribute("Domain")]
        public MetadataDomainTagType Domain { get; set; }

        [Description("false")]
        [System.Xml.Serialization.XmlElementAttribute("Value")]
        public string Value { get; set; }

        [Description("true")]
        [System.Xml.Serialization.XmlElementAttribute("TypedValue")]
        public MetadataTypedValue TypedValue { get; set; }
    }
}
