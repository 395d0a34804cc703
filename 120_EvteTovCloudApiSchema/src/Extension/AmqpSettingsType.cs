using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// Represents the settings for the AMQP broker.
    ///     1.5 39.0
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("Represents the settings for the AMQP broker. 1.5 39.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "AmqpSettingsType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "AmqpSettings")]
    public class AmqpSettingsType : ResourceType {
        /// <summary>
        /// always  Hostname of the AMQP broker. 
        ///     true
        /// </summary>
        [Description("always Hostname of the AMQP broker. true")]
        [Required(AllowEmptyStrings = true)]
        [XmlElement("AmqpHost")]
        public string AmqpHost { get; set; }
        
        /// <summary>
        /// always  Port of the AMQP broker. 
        ///     true
        /// </summary>
        [Description("always Port of the AMQP broker. true")]
        [Required(AllowEmptyStrings = true)]
        [XmlElement("AmqpPort")]
        public int AmqpPort { get; set; }
        
        /// <summary>
        /// always  Username for the AMQP broker. 
        ///     true
        /// </summary>
        [Description("always Username for the AMQP broker. true")]
        [Required(AllowEmptyStrings = true)]
        [XmlElement("AmqpUsername")]
        public string AmqpUsername { get; set; }
        
        /// <summary>
        /// always  Password for the AMQP broker. 
        ///     false
        /// </summary>
        [Description("always Password for the AMQP broker. false")]
        [XmlElement("AmqpPassword")]
        public string AmqpPassword { get; set; }
        
        /// <summary>
        /// always  AMQP exchange for publishing. 
        ///     true
        /// </summary>
        [Description("always AMQP exchange for publishing. true")]
        [Required(AllowEmptyStrings = true)]
        [XmlElement("AmqpExchange")]
        public string AmqpExchange { get; set; }
        
        /// <summary>
        /// always  Virtual host for the AMQP broker. 
        ///     true
        /// </summary>
        [Description("always Virtual host for the AMQP broker. true")]
        [Required(AllowEmptyStrings = true)]
        [XmlElement("AmqpVHost")]
        public string AmqpVHost { get; set; }
        
        /// <summary>
        /// always  Use SSL for communication with the 
        ///     AMQP broker. 
        ///     true
        /// </summary>
        [Description("always Use SSL for communication with the AMQP broker. true")]
        [Required(AllowEmptyStrings = true)]
        [XmlElement("AmqpUseSSL")]
        public bool AmqpUseSSL { get; set; }
        
        /// <summary>
        /// 36.0 always  This version of EvteTo Cloud Director will always verify the certificates of the AMQP server if SSL is 
        /// enabled. 
        ///     false 35.2
        /// </summary>
        [Description("36.0 always This version of EvteTo Cloud Director will always verify the certificates of the AMQP server if SSL is enabled. false 35.2")]
        [XmlElement("AmqpSslAcceptAll")]
        public bool AmqpSslAcceptAll { get; set; }
        
        [XmlIgnore]
        public bool AmqpSslAcceptAllSpecified { get; set; }
        
        /// <summary>
        /// always  AMQP vcloud instance prefix. 
        ///     true
        /// </summary>
        [Description("always AMQP vcloud instance prefix. true")]
        [XmlElement("AmqpPrefix")]
        public string AmqpPrefix { get; set; }
    }
}
