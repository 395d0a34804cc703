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
    [XmlRootAttribute("NetworkService", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [XmlIncludeAttribute(typeof(DhcpServiceType))]
    [XmlIncludeAttribute(typeof(FirewallServiceType))]
    [XmlIncludeAttribute(typeof(GatewayDhcpServiceType))]
    [XmlIncludeAttribute(typeof(GatewayIpsecVpnServiceType))]
    [XmlIncludeAttribute(typeof(IpsecVpnServiceType))]
    [XmlIncludeAttribute(typeof(LoadBalancerServiceType))]
    [XmlIncludeAttribute(typeof(NatServiceType))]
    [XmlIncludeAttribute(typeof(StaticRoutingServiceType))]
    [Description("This is the root of the substitution group for network services. Replace it with any of NatService, LoadBalancerService IpsecVpnService/GatewayIpsecVpnService, DhcpService/GatewayDhcpService, FirewallService, or StaticRoutingService. This is the root of the substitution group for network services. Replace it with any of NatService, LoadBalancerService IpsecVpnService/GatewayIpsecVpnService, DhcpService/GatewayDhcpService, FirewallService, or StaticRoutingService.")]
    public abstract class NetworkServiceType : VCloudExtensibleType
    {
        [XmlElementAttribute("IsEnabled")]
        [Description("always Enable or disable the service using this flag false")]
        public bool IsEnabled
        {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool IsEnabledSpecified
        {
            get;
            set;
        }
    }
}
