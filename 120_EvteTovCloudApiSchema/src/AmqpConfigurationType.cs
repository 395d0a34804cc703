namespace EvteTo.vCloud.Api.Schema
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel.DataAnnotations;

    
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlRoot("AmqpConfiguration", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [Description("5.8 Represents a list of AMQP Configuration items 5.8")]
    [XmlType(TypeName="AmqpConfigurationType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class AmqpConfigurationType : ResourceType
    {
        [Description("none List of AMQP Broker configurations. false")]
        [XmlElement("AmqpBrokers")]
        [Required(AllowEmptyStrings=true)]
        public AmqpBrokersType AmqpBrokers
        {
            get ;
            set ;
        }
        [Description("none List of AMQP Broker configurations. false")]
        [XmlElement("AmqpComponentConfigurations")]
        [Required(AllowEmptyStrings=true)]
        public AmqpComponentConfigurationsType AmqpComponentConfigurations
        {
            get ;
            set ;
        }
    }
}
