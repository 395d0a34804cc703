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
    [DescriptionAttribute("5.6 Describes cloud part of a tunneling application registered with VCD.")]
    [XmlRootAttribute("TunnelingApplication", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class TunnelingApplicationType : EntityType {
        
        [XmlElementAttribute("TrafficType")]
        [DescriptionAttribute("5.6 none Opaque string identifying the type of traffic supported by the tunneling application true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string TrafficType { get; set; }
        
        [XmlElementAttribute("RoutingKey")]
        [DescriptionAttribute("5.6 none AMQP routing key for this tunneling application true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string RoutingKey { get; set; }
        
        [XmlElementAttribute("Exchange")]
        [DescriptionAttribute("5.6 none AMQP exchange that messages for this tunneling application are published to true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Exchange { get; set; }
    }
}
