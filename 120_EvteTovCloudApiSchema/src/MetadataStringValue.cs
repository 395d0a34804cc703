namespace EvteTo.vCloud.Api.Schema
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    [Description("UTF-8 character set. Strings longer than 1000 characters cannot be searched for in a query.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MetadataStringValue", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class MetadataStringValue : MetadataTypedValue
    {
        [Description("true")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Value")]
        public string Value { get; set; }
    }
}
