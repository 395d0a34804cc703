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
    [DescriptionAttribute("5.6 Parameters for creating to-the-cloud tunnel")]
    [XmlRootAttribute("ToCloudTunnelCreateParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class ToCloudTunnelCreateParamsType : VCloudExtensibleType {
        
        [XmlElementAttribute("TrafficType")]
        [DescriptionAttribute("5.6 create Opaque string indicating the type of traffic (for example, \"HBR\") true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string TrafficType { get; set; }
        
        [XmlElementAttribute("DestinationId")]
        [DescriptionAttribute("5.6 create Opaque string identifying the destination server in the cloud true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string DestinationId { get; set; }
        
        [XmlElementAttribute("SourceId")]
        [DescriptionAttribute("6.0 create A UUID identifying the vCTA on-premise false")]
        public string SourceId { get; set; }
    }
}
