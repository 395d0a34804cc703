namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GatewayConfigurationType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("5.1 Gateway Configuration.")]
    public class GatewayConfigurationType : VCloudExtensibleType {
        private bool backwardCompatibilityModeField;

        private bool backwardCompatibilityModeFieldSpecified;

        private string gatewayBackingConfigField;

        private GatewayInterfacesType gatewayInterfacesField;

        private GatewayFeaturesType edgeGatewayServiceConfigurationField;

        private bool haEnabledField;

        private bool haEnabledFieldSpecified;

        private bool useDefaultRouteForDnsRelayField;

        private bool useDefaultRouteForDnsRelayFieldSpecified;

        private SyslogServerType syslogServerSettingsField;

        private bool advancedNetworkingEnabledField;

        private bool advancedNetworkingEnabledFieldSpecified;

        private bool distributedRoutingEnabledField;

        private bool distributedRoutingEnabledFieldSpecified;

        private bool fipsModeEnabledField;

        private bool fipsModeEnabledFieldSpecified;

        private EdgeClusterConfigurationType edgeClusterConfigurationField;

        [System.Xml.Serialization.XmlElementAttribute("BackwardCompatibilityMode")]
        [System.ComponentModel.Description("5.1 always Compatibility mode. Default is false. If set to true, will allow users to write f" +
            "irewall rules in the old 1.5 format. The new format does not require to use direct" +
            "ion in firewall rules. Also, for firewall rules to allow NAT traffic the filter i" +
            "s applied on the original IP addresses. Once set to true cannot be reverted back " +
            "to false. false")]
        public bool BackwardCompatibilityMode {
            get {
                return this.backwardCompatibilityModeField;
            }
            set {
                this.backwardCompatibilityModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BackwardCompatibilityModeSpecified {
            get {
                return this.backwardCompatibilityModeFieldSpecified;
            }
            set {
                this.backwardCompatibilityModeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GatewayBackingConfig")]
        [System.ComponentModel.Description("always Configuration of the vShield edge VM for this gateway. One of: compact, fu" +
            "ll. true")]
        public string GatewayBackingConfig {
            get {
                return this.gatewayBackingConfigField;
            }
            set {
                this.gatewayBackingConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GatewayInterfaces")]
        [System.ComponentModel.Description("always List of Gateway interfaces. true")]
        public GatewayInterfacesType GatewayInterfaces {
            get {
                return this.gatewayInterfacesField;
            }
            set {
                this.gatewayInterfacesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EdgeGatewayServiceConfiguration")]
        [System.ComponentModel.Description("always Represents Gateway Features. false")]
        public GatewayFeaturesType EdgeGatewayServiceConfiguration {
            get {
                return this.edgeGatewayServiceConfigurationField;
            }
            set {
                this.edgeGatewayServiceConfigurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("HaEnabled")]
        [System.ComponentModel.Description("always True if this gateway is highly available. (Requires two vShield edge VMs.)" +
            " false")]
        public bool HaEnabled {
            get {
                return this.haEnabledField;
            }
            set {
                this.haEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HaEnabledSpecified {
            get {
                return this.haEnabledFieldSpecified;
            }
            set {
                this.haEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UseDefaultRouteForDnsRelay")]
        [System.ComponentModel.Description("always True if the default gateway on the external network selected for defaul" +
            "t route should be used as the DNS relay. false")]
        public bool UseDefaultRouteForDnsRelay {
            get {
                return this.useDefaultRouteForDnsRelayField;
            }
            set {
                this.useDefaultRouteForDnsRelayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseDefaultRouteForDnsRelaySpecified {
            get {
                return this.useDefaultRouteForDnsRelayFieldSpecified;
            }
            set {
                this.useDefaultRouteForDnsRelayFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SyslogServerSettings")]
        [System.ComponentModel.Description("always Syslog server addresses for gateway false")]
        public SyslogServerType SyslogServerSettings {
            get {
                return this.syslogServerSettingsField;
            }
            set {
                this.syslogServerSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AdvancedNetworkingEnabled")]
        [System.ComponentModel.Description("always True if the gateway uses advanced networking false")]
        public bool AdvancedNetworkingEnabled {
            get {
                return this.advancedNetworkingEnabledField;
            }
            set {
                this.advancedNetworkingEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvancedNetworkingEnabledSpecified {
            get {
                return this.advancedNetworkingEnabledFieldSpecified;
            }
            set {
                this.advancedNetworkingEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DistributedRoutingEnabled")]
        [System.ComponentModel.Description("always True if gateway is attached to a Distributed Logical Router false")]
        public bool DistributedRoutingEnabled {
            get {
                return this.distributedRoutingEnabledField;
            }
            set {
                this.distributedRoutingEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistributedRoutingEnabledSpecified {
            get {
                return this.distributedRoutingEnabledFieldSpecified;
            }
            set {
                this.distributedRoutingEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FipsModeEnabled")]
        [System.ComponentModel.Description("always True if FIPS mode is enabled for this gateway false")]
        public bool FipsModeEnabled {
            get {
                return this.fipsModeEnabledField;
            }
            set {
                this.fipsModeEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FipsModeEnabledSpecified {
            get {
                return this.fipsModeEnabledFieldSpecified;
            }
            set {
                this.fipsModeEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EdgeClusterConfiguration")]
        [System.ComponentModel.Description("always Represents the Edge Cluster Configuration for a given Edge Gateway. Can be" +
            " changed if a gateway needs to be placed on a specific set of Edge Clusters. For" +
            " NSX-V Edges, if nothing is specified on create or update, the Org VDC Default wi" +
            "ll be used. For NSX-T Edges, Open API must be used and this field is read only. I" +
            "f there is no value, the gateway uses the Edge Cluster of the connected External " +
            "Network\'s backing Tier-0 router. false")]
        public EdgeClusterConfigurationType EdgeClusterConfiguration {
            get {
                return this.edgeClusterConfigurationField;
            }
            set {
                this.edgeClusterConfigurationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GatewayDhcpServiceType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("GatewayDhcpService", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("5.1 Represents Gateway DHCP service. always Gateway DHCP service settings")]
    public class GatewayDhcpServiceType : NetworkServiceType {
        private System.Collections.ObjectModel.Collection<DhcpPoolServiceType> poolField;

        public GatewayDhcpServiceType() {
            this.poolField = new System.Collections.ObjectModel.Collection<DhcpPoolServiceType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Pool")]
        [System.ComponentModel.Description("always A DHCP pool. false")]
        public System.Collections.ObjectModel.Collection<DhcpPoolServiceType> Pool {
            get {
                return this.poolField;
            }
            set {
                this.poolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PoolSpecified {
            get {
                return (((this.Pool != null) 
                            && (this.Pool.Count != 0)));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GatewayFeaturesType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("EdgeGatewayServiceConfiguration", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("5.1 Represents edge gateway services.")]
    public class GatewayFeaturesType : VCloudExtensibleType {
        private System.Collections.ObjectModel.Collection<NetworkServiceType> networkServiceField;

        public GatewayFeaturesType() {
            this.networkServiceField = new System.Collections.ObjectModel.Collection<NetworkServiceType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("DhcpService", typeof(DhcpServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("FirewallService", typeof(FirewallServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("NatService", typeof(NatServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("IpsecVpnService", typeof(IpsecVpnServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("StaticRoutingService", typeof(StaticRoutingServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("GatewayIpsecVpnService", typeof(GatewayIpsecVpnServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("LoadBalancerService", typeof(LoadBalancerServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("GatewayDhcpService", typeof(GatewayDhcpServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("NetworkService")]
        [System.ComponentModel.Description("FirewallService, GatewayIpsecVpnService, GatewayDhcpService, LoadBalancerService" +
            ", NatService, StaticRoutingService false")]
        public System.Collections.ObjectModel.Collection<NetworkServiceType> NetworkService {
            get {
                return this.networkServiceField;
            }
            set {
                this.networkServiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NetworkServiceSpecified {
            get {
                return (((this.NetworkService != null) 
                            && (this.NetworkService.Count != 0)));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GatewayInterfacesType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("5.1 A list of Gateway Interfaces.")]
    public class GatewayInterfacesType : VCloudExtensibleType {
        private System.Collections.ObjectModel.Collection<GatewayInterfaceType> gatewayInterfaceField;

        public GatewayInterfacesType() {
            this.gatewayInterfaceField = new System.Collections.ObjectModel.Collection<GatewayInterfaceType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("GatewayInterface")]
        [System.ComponentModel.Description("5.1 Gateway Interface. true")]
        public System.Collections.ObjectModel.Collection<GatewayInterfaceType> GatewayInterface {
            get {
                return this.gatewayInterfaceField;
            }
            set {
                this.gatewayInterfaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GatewayInterfaceSpecified {
            get {
                return (((this.GatewayInterface != null) 
                            && (this.GatewayInterface.Count != 0)));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GatewayInterfaceType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("5.1 Gateway Interface configuration.")]
    public class GatewayInterfaceType : VCloudExtensibleType {
        private System.Collections.ObjectModel.Collection<SubnetParticipationType> subnetParticipationField;

        private string nameField;

        private string displayNameField;

        private ReferenceType networkField;

        private string interfaceTypeField;

        private bool applyRateLimitField;

        private bool applyRateLimitFieldSpecified;

        private double inRateLimitField;

        private bool inRateLimitFieldSpecified;

        private double outRateLimitField;

        private bool outRateLimitFieldSpecified;

        private bool useForDefaultRouteField;

        private bool useForDefaultRouteFieldSpecified;

        private bool connectedField;

        private bool connectedFieldSpecified;

        private int quickAddAllocatedIpCountField;

        private bool quickAddAllocatedIpCountFieldSpecified;

        private string networkBackingTypeField;

        public GatewayInterfaceType() {
            this.subnetParticipationField = new System.Collections.ObjectModel.Collection<SubnetParticipationType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Name")]
        [System.ComponentModel.Description("none Internally generated name for the Gateway Interface. false")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DisplayName")]
        [System.ComponentModel.Description("none Gateway Interface display name. false")]
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Network")]
        [System.ComponentModel.Description("always A reference to the network connected to the gateway interface. true")]
        public ReferenceType Network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InterfaceType")]
        [System.ComponentModel.Description("always The type of interface: One of: Uplink, Internal true")]
        public string InterfaceType {
            get {
                return this.interfaceTypeField;
            }
            set {
                this.interfaceTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SubnetParticipation")]
        [System.ComponentModel.Description("always IP allocation per subnet. false")]
        public System.Collections.ObjectModel.Collection<SubnetParticipationType> SubnetParticipation {
            get {
                return this.subnetParticipationField;
            }
            set {
                this.subnetParticipationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubnetParticipationSpecified {
            get {
                return (((this.SubnetParticipation != null) 
                            && (this.SubnetParticipation.Count != 0)));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ApplyRateLimit")]
        [System.ComponentModel.Description("always True if rate limiting is applied on this interface. false")]
        public bool ApplyRateLimit {
            get {
                return this.applyRateLimitField;
            }
            set {
                this.applyRateLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ApplyRateLimitSpecified {
            get {
                return this.applyRateLimitFieldSpecified;
            }
            set {
                this.applyRateLimitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InRateLimit")]
        [System.ComponentModel.Description("always Incoming rate limit expressed as Gbps. false")]
        public double InRateLimit {
            get {
                return this.inRateLimitField;
            }
            set {
                this.inRateLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InRateLimitSpecified {
            get {
                return this.inRateLimitFieldSpecified;
            }
            set {
                this.inRateLimitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OutRateLimit")]
        [System.ComponentModel.Description("always Outgoing rate limit expressed as Gbps. false")]
        public double OutRateLimit {
            get {
                return this.outRateLimitField;
            }
            set {
                this.outRateLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutRateLimitSpecified {
            get {
                return this.outRateLimitFieldSpecified;
            }
            set {
                this.outRateLimitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UseForDefaultRoute")]
        [System.ComponentModel.Description("always True if this network is default route for the gateway. false")]
        public bool UseForDefaultRoute {
            get {
                return this.useForDefaultRouteField;
            }
            set {
                this.useForDefaultRouteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseForDefaultRouteSpecified {
            get {
                return this.useForDefaultRouteFieldSpecified;
            }
            set {
                this.useForDefaultRouteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Connected")]
        [System.ComponentModel.Description("always 33.0 True if interface is marked as connected in NSX false")]
        public bool Connected {
            get {
                return this.connectedField;
            }
            set {
                this.connectedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConnectedSpecified {
            get {
                return this.connectedFieldSpecified;
            }
            set {
                this.connectedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("QuickAddAllocatedIpCount")]
        [System.ComponentModel.Description("always 33.0 If set on create or update api calls, the specified number of IP add" +
            "resses will be additionally allocated for this uplink. IPs will be allocated fro" +
            "m multiple subnets if needed. false")]
        public int QuickAddAllocatedIpCount {
            get {
                return this.quickAddAllocatedIpCountField;
            }
            set {
                this.quickAddAllocatedIpCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuickAddAllocatedIpCountSpecified {
            get {
                return this.quickAddAllocatedIpCountFieldSpecified;
            }
            set {
                this.quickAddAllocatedIpCountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NetworkBackingType")]
        [System.ComponentModel.Description("none Backing type for this network. e.g. Virtual wire, segment, dv portgroup e" +
            "tc. false")]
        public string NetworkBackingType {
            get {
                return this.networkBackingTypeField;
            }
            set {
                this.networkBackingTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GatewayIpsecVpnEndpointType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("5.1 Represents an IPSec VPN endpoint.")]
    public class GatewayIpsecVpnEndpointType : VCloudExtensibleType {
        private ReferenceType networkField;

        private string publicIpField;

        [System.Xml.Serialization.XmlElementAttribute("Network")]
        [System.ComponentModel.Description("always External network reference. true")]
        public ReferenceType Network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PublicIp")]
        [System.ComponentModel.Description("always Public IP for IPSec endpoint. false")]
        public string PublicIp {
            get {
                return this.publicIpField;
            }
            set {
                this.publicIpField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GatewayIpsecVpnServiceType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("GatewayIpsecVpnService", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("5.1 Represents gateway IPsec VPN service. always Gateway Ipsec VPN service settings")]
    public class GatewayIpsecVpnServiceType : NetworkServiceType {
        private System.Collections.ObjectModel.Collection<GatewayIpsecVpnEndpointType> endpointField;

        private System.Collections.ObjectModel.Collection<GatewayIpsecVpnTunnelType> tunnelField;

        public GatewayIpsecVpnServiceType() {
            this.endpointField = new System.Collections.ObjectModel.Collection<GatewayIpsecVpnEndpointType>();
            this.tunnelField = new System.Collections.ObjectModel.Collection<GatewayIpsecVpnTunnelType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Endpoint")]
        [System.ComponentModel.Description("always List of IPSec VPN Service Endpoints. false")]
        public System.Collections.ObjectModel.Collection<GatewayIpsecVpnEndpointType> Endpoint {
            get {
                return this.endpointField;
            }
            set {
                this.endpointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndpointSpecified {
            get {
                return (((this.Endpoint != null) 
                            && (this.Endpoint.Count != 0)));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tunnel")]
        [System.ComponentModel.Description("always List of IPSec VPN tunnels. true")]
        public System.Collections.ObjectModel.Collection<GatewayIpsecVpnTunnelType> Tunnel {
            get {
                return this.tunnelField;
            }
            set {
                this.tunnelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TunnelSpecified {
            get {
                return (((this.Tunnel != null) 
                            && (this.Tunnel.Count != 0)));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GatewayIpsecVpnTunnelType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("5.1 Represents an IPSec VPN tunnel.")]
    public class GatewayIpsecVpnTunnelType : VCloudExtensibleType {
        private System.Collections.ObjectModel.Collection<IpsecVpnSubnetType> localSubnetField;

        private System.Collections.ObjectModel.Collection<IpsecVpnSubnetType> peerSubnetField;

        private string nameField;

        private string descriptionField;

        private IpsecVpnPeerType ipsecVpnPeerField;

        private string peerIpAddressField;

        private string peerIdField;

        private string localIpAddressField;

        private string localIdField;

        private string sharedSecretField;

        private bool sharedSecretEncryptedField;

        private bool sharedSecretEncryptedFieldSpecified;

        private string encryptionProtocolField;

        private int mtuField;

        private bool mtuFieldSpecified;

        private bool isEnabledField;

        private bool isEnabledFieldSpecified;

        private bool isOperationalField;

        private bool isOperationalFieldSpecified;

        private string errorDetailsField;

        public GatewayIpsecVpnTunnelType() {
            this.localSubnetField = new System.Collections.ObjectModel.Collection<IpsecVpnSubnetType>();
            this.peerSubnetField = new System.Collections.ObjectModel.Collection<IpsecVpnSubnetType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Name")]
        [System.ComponentModel.Description("always The name of the tunnel. true")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Description")]
        [System.ComponentModel.Description("always A description of the tunnel. false")]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("IpsecVpnLocalPeer", typeof(IpsecVpnLocalPeerType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("IpsecVpnRemotePeer", typeof(IpsecVpnRemotePeerType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("IpsecVpnThirdPartyPeer", typeof(IpsecVpnThirdPartyPeerType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("IpsecVpnPeer")]
        [System.ComponentModel.Description("always Details about the peer network. true")]
        public IpsecVpnPeerType IpsecVpnPeer {
            get {
                return this.ipsecVpnPeerField;
            }
            set {
                this.ipsecVpnPeerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PeerIpAddress")]
        [System.ComponentModel.Description("always IP address of the peer endpoint. true")]
        public string PeerIpAddress {
            get {
                return this.peerIpAddressField;
            }
            set {
                this.peerIpAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PeerId")]
        [System.ComponentModel.Description("always Id for the peer end point true")]
        public string PeerId {
            get {
                return this.peerIdField;
            }
            set {
                this.peerIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LocalIpAddress")]
        [System.ComponentModel.Description("always Address of the local network. true")]
        public string LocalIpAddress {
            get {
                return this.localIpAddressField;
            }
            set {
                this.localIpAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LocalId")]
        [System.ComponentModel.Description("always Id for local end point true")]
        public string LocalId {
            get {
                return this.localIdField;
            }
            set {
                this.localIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LocalSubnet")]
        [System.ComponentModel.Description("5.1 always List of local subnets in the tunnel. true")]
        public System.Collections.ObjectModel.Collection<IpsecVpnSubnetType> LocalSubnet {
            get {
                return this.localSubnetField;
            }
            set {
                this.localSubnetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocalSubnetSpecified {
            get {
                return (((this.LocalSubnet != null) 
                            && (this.LocalSubnet.Count != 0)));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PeerSubnet")]
        [System.ComponentModel.Description("5.1 always List of peer subnets in the tunnel. true")]
        public System.Collections.ObjectModel.Collection<IpsecVpnSubnetType> PeerSubnet {
            get {
                return this.peerSubnetField;
            }
            set {
                this.peerSubnetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PeerSubnetSpecified {
            get {
                return (((this.PeerSubnet != null) 
                            && (this.PeerSubnet.Count != 0)));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SharedSecret")]
        [System.ComponentModel.Description("5.1 always Shared secret used for authentication. true")]
        public string SharedSecret {
            get {
                return this.sharedSecretField;
            }
            set {
                this.sharedSecretField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SharedSecretEncrypted")]
        [System.ComponentModel.Description("always True if shared secret is encrypted. false")]
        public bool SharedSecretEncrypted {
            get {
                return this.sharedSecretEncryptedField;
            }
            set {
                this.sharedSecretEncryptedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SharedSecretEncryptedSpecified {
            get {
                return this.sharedSecretEncryptedFieldSpecified;
            }
            set {
                this.sharedSecretEncryptedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EncryptionProtocol")]
        [System.ComponentModel.Description("5.1 always Encryption protocol to be used. One of: AES, AES256, TRIPLEDES true")]
        public string EncryptionProtocol {
            get {
                return this.encryptionProtocolField;
            }
            set {
                this.encryptionProtocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Mtu")]
        [System.ComponentModel.Description("5.1 always MTU for the tunnel. true")]
        public int Mtu {
            get {
                return this.mtuField;
            }
            set {
                this.mtuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MtuSpecified {
            get {
                return this.mtuFieldSpecified;
            }
            set {
                this.mtuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IsEnabled")]
        [System.ComponentModel.Description("5.1 always True if the tunnel is enabled. false")]
        public bool IsEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEnabledSpecified {
            get {
                return this.isEnabledFieldSpecified;
            }
            set {
                this.isEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IsOperational")]
        [System.ComponentModel.Description("always True if the tunnel is operational. false")]
        public bool IsOperational {
            get {
                return this.isOperationalField;
            }
            set {
                this.isOperationalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsOperationalSpecified {
            get {
                return this.isOperationalFieldSpecified;
            }
            set {
                this.isOperationalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ErrorDetails")]
        [System.ComponentModel.Description("5.1 always Error details of the tunnel. false")]
        public string ErrorDetails {
            get {
                return this.errorDetailsField;
            }
            set {
                this.errorDetailsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GatewayNatRuleType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("5.1 Represents the SNAT and DNAT rules.")]
    public class GatewayNatRuleType : VCloudExtensibleType {
        private ReferenceType interfaceField;

        private string originalIpField;

        private string originalPortField;

        private string translatedIpField;

        private string translatedPortField;

        private string protocolField;

        private string icmpSubTypeField;

        [System.Xml.Serialization.XmlElementAttribute("Interface")]
        [System.ComponentModel.Description("always Interface to which rule is applied. always")]
        public ReferenceType Interface {
            get {
                return this.interfaceField;
            }
            set {
                this.interfaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OriginalIp")]
        [System.ComponentModel.Description("always Original IP for rule. true")]
        public string OriginalIp {
            get {
                return this.originalIpField;
            }
            set {
                this.originalIpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OriginalPort")]
        [System.ComponentModel.Description("always Original port for rule. false")]
        public string OriginalPort {
            get {
                return this.originalPortField;
            }
            set {
                this.originalPortField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TranslatedIp")]
        [System.ComponentModel.Description("always Translated IP for rule. true")]
        public string TranslatedIp {
            get {
                return this.translatedIpField;
            }
            set {
                this.translatedIpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TranslatedPort")]
        [System.ComponentModel.Description("always Translated port for rule. false")]
        public string TranslatedPort {
            get {
                return this.translatedPortField;
            }
            set {
                this.translatedPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Protocol")]
        [System.ComponentModel.Description("always Protocol for rule. false")]
        public string Protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IcmpSubType")]
        [System.ComponentModel.Description("always ICMP subtype. One of: address-mask-request, address-mask-reply, destina" +
            "tion-unreachable, echo-request, echo-reply, parameter-problem, redirect, router-a" +
            "dvertisement, router-solicitation, source-quench, time-exceeded, timestamp-reques" +
            "t, timestamp-reply, any. false")]
        public string IcmpSubType {
            get {
                return this.icmpSubTypeField;
            }
            set {
                this.icmpSubTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GatewayType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("EdgeGateway", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("5.1 Represents a gateway.")]
    public class GatewayType : EntityType {
        private GatewayBackingRefType gatewayBackingRefField;

        private EdgeGatewayType edgeGatewayTypeField;

        private bool edgeGatewayTypeFieldSpecified;

        private GatewayConfigurationType configurationField;

        private int statusField;

        private bool statusFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("GatewayBackingRef")]
        [System.ComponentModel.Description("always Provides information to access edge gateway via VC false")]
        public GatewayBackingRefType GatewayBackingRef {
            get {
                return this.gatewayBackingRefField;
            }
            set {
                this.gatewayBackingRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EdgeGatewayType")]
        [System.ComponentModel.Description("always Represents a gateway. false")]
        public EdgeGatewayType EdgeGatewayType {
            get {
                return this.edgeGatewayTypeField;
            }
            set {
                this.edgeGatewayTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EdgeGatewayTypeSpecified {
            get {
                return this.edgeGatewayTypeFieldSpecified;
            }
            set {
                this.edgeGatewayTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        [System.ComponentModel.Description("always Gateway configuration. true")]
        public GatewayConfigurationType Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("status")]
        [System.ComponentModel.Description("none Creation status of the gateway. One of:&lt;br&gt; 0 (The gateway is still bei" +
            "ng created)&lt;br&gt; 1 (The gateway is ready)&lt;br&gt; -1 (There was an error while" +
            " creating the gateway). false")]
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GatewayUplinksReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("A single gatewayUplinks query result in reference format.")]
    public class GatewayUplinksReference : ReferenceType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GatewayUplinksReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("A container for gatewayUplinks query results in references format.")]
    public class GatewayUplinksReferences : ReferencesType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GroupReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("A single group, adminGroup query result in reference format.")]
    public class GroupReference : ReferenceType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GroupReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("A container for group, adminGroup query results in references format.")]
    public class GroupReferences : ReferencesType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GroupsListType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("0.9 Container for references to groups.")]
    public class GroupsListType : VCloudExtensibleType {
        private System.Collections.ObjectModel.Collection<ReferenceType> groupReferenceField;

        public GroupsListType() {
            this.groupReferenceField = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("GroupReference")]
        [System.ComponentModel.Description("none A reference to a group. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> GroupReference {
            get {
                return this.groupReferenceField;
            }
            set {
                this.groupReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GroupReferenceSpecified {
            get {
                return (((this.GroupReference != null) 
                            && (this.GroupReference.Count != 0)));
            }
        }
    }
}
