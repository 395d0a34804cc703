namespace EvteTo.vCloud.Api.Schema {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("FromCloudTunnelType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlIncludeAttribute(typeof(AdminFromCloudTunnelType))]
    [XmlRootAttribute("FromCloudTunnel", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description("6.0 Describes from-the-cloud tunnel")]
    public class FromCloudTunnelType : EntityType {
        
        [XmlElementAttribute("TrafficType")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [Description("6.0 create Opaque string indicating the type of traffic (for example, \"HBR\") true")]
        public string TrafficType {
            get;
            set;
        }
        
        [XmlElementAttribute("DestinationId")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [Description("6.0 create Opaque string identifying the destination server on tenant premises true")]
        public string DestinationId {
            get;
            set;
        }
        
        [XmlElementAttribute("EndpointTag")]
        [Description("6.0 always Opaque string identifying if a tunnel can have a shared port. If this value is" +
            " not set, then the tunnel will be assigned an unique port false")]
        public string EndpointTag {
            get;
            set;
        }
        
        [XmlElementAttribute("SourceId")]
        [Description("6.0 create A UUID identifying the vCTA on-premise false")]
        public string SourceId {
            get;
            set;
        }
    }
}
