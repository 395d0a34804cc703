namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System;
    using System.ComponentModel.DataAnnotations;

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("5.6 Parameters for registering cloud part of the tunneling application.")]
    [XmlRootAttribute("TunnelingApplicationRegisterParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class TunnelingApplicationRegisterParamsType : VCloudExtensibleType {
        
        [XmlElementAttribute("TrafficType")]
        [DescriptionAttribute("5.6 always Opaque string identifying the type of traffic supported by the tunneling application true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string TrafficType { get; set; }
        
        [XmlElementAttribute("RoutingKey")]
        [DescriptionAttribute("5.6 always AMQP routing key for this tunneling application true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string RoutingKey { get; set; }
        
        [XmlElementAttribute("Exchange")]
        [DescriptionAttribute("5.6 always AMQP exchange that messages for this tunneling application are published to true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Exchange { get; set; }
    }
}
