namespace EvteTo.vCloud.Api.Schema
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MetadataEntryType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class MetadataEntryType : ResourceType
    {
        [Description("true A value of SYSTEM places this MetadataEntry in the SYSTEM domain. Omit or leave empty to place this MetadataEntry in the GENERAL domain.")]
        [System.Xml.Serialization.XmlElementAttribute("Domain")]
        public MetadataDomainTagType Domain { get; set; }

        [Description("true An arbitrary key name. Length cannot exceed 256 UTF-8 characters.")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Key")]
        public string Key { get; set; }

        [Description("false")]
        [System.Xml.Serialization.XmlElementAttribute("Value")]
        public string Value { get; set; }

        [Description("true One of:&lt;br&gt; MetadataStringValue&lt;br&gt; MetadataNumberValue&lt;br&gt; MetadataBooleanValue&lt;br&gt; MetadataDateTimeValue")]
        [System.Xml.Serialization.XmlElementAttribute("TypedValue")]
        public MetadataTypedValue TypedValue { get; set; }
    }
}
