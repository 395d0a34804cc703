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
    [XmlTypeAttribute("FromCloudTunnelListenerType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("FromCloudTunnelListener", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description("6.0 Properties of a from-the-cloud tunnel listener. A from-the-cloud listener associates a port with a particular (traffic type, endpoint tag) tuple." +
        " Ports are unique and (traffic type, endpoint tag) tuples are unique.")]
    public class FromCloudTunnelListenerType : EntityType, IFromCloudTunnelListenerProperties {
        
        [XmlElementAttribute("Port")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [Description("6.0 create The port number of the from-the-cloud tunnel listener true")]
        public int Port {
            get;
            set;
        }
        
        [XmlElementAttribute("TrafficType")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [Description("6.0 create An opaque string indicating the type of traffic (for example, HBR) true")]
        public string TrafficType {
            get;
            set;
        }
        
        [XmlElementAttribute("EndpointTag")]
        [Description("6.0 create Optional opaque string used in identifying a shared port for the tunnel. A share" +
            "d port is associated with a (traffic type, endpoint tag) tuple. false")]
        public string EndpointTag {
            get;
            set;
        }
    }
}
