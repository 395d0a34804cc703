using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// 1.5 Represents the result from AMQP settings test.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("1.5 Represents the result from AMQP settings test.")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "AmqpSettingsTestType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "AmqpSettingsTest")]
    public class AmqpSettingsTestType : ResourceType {
        /// <summary>
        /// Result from AMQP settings test. True, if settings are valid. 
        ///     true
        /// </summary>
        [Description("Result from AMQP settings test. True, if settings are valid. true")]
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Valid")]
        public bool Valid { get; set; }
        
        /// <summary>
        /// The error of an invalid AMQP settings test.  
        ///     none false
        /// </summary>
        [Description("The error of an invalid AMQP settings test. none false")]
        [XmlElement("error")]
        public ErrorType error { get; set; }
    }
}
