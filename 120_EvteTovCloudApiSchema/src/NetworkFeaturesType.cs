using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("Represents features of a network.")]
    public class NetworkFeaturesType
    {
        [XmlElement("DhcpService", Type = typeof(DhcpServiceType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("FirewallService", Type = typeof(FirewallServiceType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("NatService", Type = typeof(NatServiceType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("IpsecVpnService", Type = typeof(IpsecVpnServiceType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("StaticRoutingService", Type = typeof(StaticRoutingServiceType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("GatewayIpsecVpnService", Type = typeof(GatewayIpsecVpnServiceType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("LoadBalancerService", Type = typeof(LoadBalancerServiceType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("GatewayDhcpService", Type = typeof(GatewayDhcpServiceType), Namespace = "http://www.evteto.com/vcloud/v1.5")]
        [XmlElement("NetworkService")]
        [DescriptionAttribute("FirewallService, LoadBalancerService, NatService, StaticRoutingService, DhcpService, IpsecVpnService false")]
        public System.Collections.ObjectModel.Collection<NetworkServiceType> NetworkService
        {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool NetworkServiceSpecified
        {
            get
            {
                return NetworkService != null && NetworkService.Count > 0;
            }
        }

        public NetworkFeaturesType()
        {
            NetworkService = new System.Collections.ObjectModel.Collection<NetworkServiceType>();
        }
    }
}
