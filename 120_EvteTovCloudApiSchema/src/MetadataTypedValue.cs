namespace EvteTo.vCloud.Api.Schema
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    [Description("One of:&lt;br&gt; MetadataStringValue&lt;br&gt; MetadataNumberValue&lt;br&gt; MetadataBooleanValue&lt;br&gt; MetadataDateTimeValue")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MetadataTypedValue", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataStringValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataNumberValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataBooleanValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataDateTimeValue))]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public abstract class MetadataTypedValue
    {
    }
}
