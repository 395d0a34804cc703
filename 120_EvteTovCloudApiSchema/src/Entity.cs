using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using EvteTo.vCloud.Api.Schema.Ovf.Envelope;


namespace EvteTo.vCloud.Api.Schema {
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlInclude(typeof(SiteAssociationType))]
    [XmlInclude(typeof(SiteType))]
    [XmlTypeAttribute("MultisiteType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("MULTI_SITE site vCloud configuration.")]
    public abstract class MultisiteType : EntityType {
        [XmlElementAttribute("RestEndpoint")]
        [DescriptionAttribute("MULTI_SITE The URI of the REST API end-point for the site. always true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string RestEndpoint {
            get;
            set;
        }

        [XmlElementAttribute("BaseUiEndpoint")]
        [DescriptionAttribute("MULTI_SITE JWT_LOGIN_SUPPORT The base URI of the UI end-point for the site. always true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string BaseUiEndpoint {
            get;
            set;
        }

        [XmlElementAttribute("TenantUiEndpoint")]
        [DescriptionAttribute("MULTI_SITE JWT_LOGIN_SUPPORT The URI of the Tenant UI end-point for the site. always true")]
        public string TenantUiEndpoint {
            get;
            set;
        }

        [XmlElementAttribute("RestEndpointCertificate")]
        [DescriptionAttribute("MULTI_SITE Optional PEM-encoded certificate to use when connecting to the REST API end-point. always false")]
        public string RestEndpointCertificate {
            get;
            set;
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute("NatOneToOneBasicRuleType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Represents the NAT basic rule for one to one mapping of internal and exter" +
        "nal IP addresses from a network.")]
    public class NatOneToOneBasicRuleType : VCloudExtensibleType {
        [XmlElementAttribute("MappingMode")]
        [DescriptionAttribute("always One of: automatic (map IP addresses automatically), manual (map IP addresses" +
            " manually using ExternalIpAddress and InternalIpAddress) true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string MappingMode {
            get;
            set;
        }

        [XmlElementAttribute("ExternalIpAddress")]
        [DescriptionAttribute("always External IP address to map. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string ExternalIpAddress {
            get;
            set;
        }

        [XmlElementAttribute("InternalIpAddress")]
        [DescriptionAttribute("always Internal IP address to map. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string InternalIpAddress {
            get;
            set;
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute("NatOneToOneVmRuleType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Represents the NAT rule for one to one mapping of VM NIC and external IP ad" +
        "dresses from a network.")]
    public class NatOneToOneVmRuleType : VCloudExtensibleType {
        [XmlElementAttribute("MappingMode")]
        [DescriptionAttribute("always Mapping mode. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string MappingMode {
            get;
            set;
        }

        [XmlElementAttribute("ExternalIpAddress")]
        [DescriptionAttribute("always External IP address to map to VM. false")]
        public string ExternalIpAddress {
            get;
            set;
        }

        [XmlElementAttribute("VAppScopedVmId")]
        [DescriptionAttribute("1.0 always VAppScopedVmId of the VM to which this rule applies. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string VAppScopedVmId {
            get;
            set;
        }

        [XmlElementAttribute("VmNicId")]
        [DescriptionAttribute("always VM NIC ID to which this rule applies. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public int VmNicId {
            get;
            set;
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute("NatPortForwardingRuleType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Represents the NAT rule for port forwarding between internal IP/port and ex" +
        "ternal IP/port.")]
    public class NatPortForwardingRuleType : VCloudExtensibleType {
        [XmlElementAttribute("ExternalIpAddress")]
        [DescriptionAttribute("always External IP address to forward to. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string ExternalIpAddress {
            get;
            set;
        }

        [XmlElementAttribute("ExternalPort")]
        [DescriptionAttribute("always External port to forward to. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public int ExternalPort {
            get;
            set;
        }

        [XmlElementAttribute("InternalIpAddress")]
        [DescriptionAttribute("always Internal IP address to forward to. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string InternalIpAddress {
            get;
            set;
        }

        [XmlElementAttribute("InternalPort")]
        [DescriptionAttribute("always Internal port to forward to. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public int InternalPort {
            get;
            set;
        }

        [XmlElementAttribute("Protocol")]
        [DescriptionAttribute("always Protocol to forward. One of: TCP (forward TCP packets), UDP (forward UDP" +
            " packets), TCP_UDP (forward TCP and UDP packets). true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Protocol {
            get;
            set;
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute("NatRuleType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Represents a NAT rule.")]
    public class NatRuleType : VCloudExtensibleType {
        [XmlElementAttribute("Description")]
        [DescriptionAttribute("1.0 always Description of NAT rule. false")]
        public string Description {
            get;
            set;
        }

        [XmlElementAttribute("RuleType")]
        [DescriptionAttribute("always Type of NAT rule. One of: SNAT (source NAT), DNAT (destination NAT) false")]
        public string RuleType {
            get;
            set;
        }

        [XmlElementAttribute("IsEnabled")]
        [DescriptionAttribute("always Used to enabled or disable NAT rule. false")]
        public bool IsEnabled {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool IsEnabledSpecified {
            get;
            set;
        }

        [XmlElementAttribute("Id")]
        [DescriptionAttribute("always Id of the rule. Can be used to track syslog messages. false")]
        public int Id {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool IdSpecified {
            get;
            set;
        }

        [XmlElementAttribute("GatewayNatRule")]
        [DescriptionAttribute("always Defines SNAT and DNAT types. false")]
        public GatewayNatRuleType GatewayNatRule {
            get;
            set;
        }

        [XmlElementAttribute("OneToOneBasicRule")]
        [DescriptionAttribute("always Maps one internal IP address to one external IP address. false")]
        public NatOneToOneBasicRuleType OneToOneBasicRule {
            get;
            set;
        }

        [XmlElementAttribute("OneToOneVmRule")]
        [DescriptionAttribute("always Maps one VM NIC to one external IP addresses. false")]
        public NatOneToOneVmRuleType OneToOneVmRule {
            get;
            set;
        }

        [XmlElementAttribute("PortForwardingRule")]
        [DescriptionAttribute("always Port forwarding internal to external IP addresses. false")]
        public NatPortForwardingRuleType PortForwardingRule {
            get;
            set;
        }

        [XmlElementAttribute("VmRule")]
        [DescriptionAttribute("always Port forwarding VM NIC to external IP addresses. false")]
        public NatVmRuleType VmRule {
            get;
            set;
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("NatService", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute("NatServiceType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("Represents a NAT network service. always NAT service settings")]
    public class NatServiceType : NetworkServiceType {
        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<NatRuleType> _natRule;

        [XmlElementAttribute("NatType")]
        [DescriptionAttribute("always One of: ipTranslation (use IP translation), portForwarding (use port forwa" +
            "rding) false")]
        public string NatType {
            get;
            set;
        }

        [XmlElementAttribute("Policy")]
        [DescriptionAttribute("always One of: allowTraffic (Allow all traffic), allowTrafficIn (Allow inbound traf" +
            "fic only) false")]
        public string Policy {
            get;
            set;
        }

        [XmlElementAttribute("NatRule")]
        [DescriptionAttribute("always A NAT rule. false")]
        public System.Collections.ObjectModel.Collection<NatRuleType> NatRule {
            get {
                return this._natRule;
            }
            set {
                this._natRule = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool NatRuleSpecified {
            get {
                return ((NatRule != null) 
                            && (NatRule.Count != 0));
            }
        }

        public NatServiceType() {
            this._natRule = new System.Collections.ObjectModel.Collection<NatRuleType>();
        }

        [XmlElementAttribute("ExternalIp")]
        [DescriptionAttribute("always External IP address for rule. false")]
        public string ExternalIp {
            get;
            set;
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute("NatVmRuleType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Represents the NAT rule for port forwarding between VM NIC/port and external IP/po" +
        "rt.")]
    public class NatVmRuleType : VCloudExtensibleType {
        [XmlElementAttribute("ExternalIpAddress")]
        [DescriptionAttribute("always External IP address to forward to. false")]
        public string ExternalIpAddress {
            get;
            set;
        }

        [XmlElementAttribute("ExternalPort")]
        [DescriptionAttribute("always External port to forward to. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public int ExternalPort {
            get;
            set;
        }

        [XmlElementAttribute("VAppScopedVmId")]
        [DescriptionAttribute("1.0 always VAppScopedVmId of VM to which this rule applies. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string VAppScopedVmId {
            get;
            set;
        }

        [XmlElementAttribute("VmNicId")]
        [DescriptionAttribute("always VM NIC ID to which this rule applies. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public int VmNicId {
            get;
            set;
        }

        [XmlElementAttribute("InternalPort")]
        [DescriptionAttribute("always Internal port to forward. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public int InternalPort {
            get;
            set;
        }

        [XmlElementAttribute("Protocol")]
        [DescriptionAttribute("1.0 always Protocol to forward. One of: TCP (forward TCP packets), UDP (forward U" +
            "DP packets), TCP_UDP (forward TCP and UDP packets). true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Protocol {
            get;
            set;
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("NetworkAssignment", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute("NetworkAssignmentType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Maps a network name specified in a Vm to the network name of a vApp network " +
        "defined in the VApp that contains the Vm")]
    public class NetworkAssignmentType : VCloudExtensibleType {
        /// <remarks/>
        [XmlAttributeAttribute("innerNetwork")]
        [DescriptionAttribute("always Name of the network as specified in the Vm. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string innerNetwork {
            get;
            set;
        }

        /// <remarks/>
        [XmlAttributeAttribute("containerNetwork")]
        [DescriptionAttribute("always Name of the vApp network to map to. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string containerNetwork {
            get;
            set;
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("NetworkConfigSection", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute("NetworkConfigSectionType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Container for vApp networks.")]
    public class NetworkConfigSectionType : Section_Type {
        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<LinkType> _link;

        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VAppNetworkConfigurationType> _networkConfig;

        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<XmlElement> _any;

        [XmlElementAttribute("Link")]
        [DescriptionAttribute("none Optional link to an entity or operation associated with this section. false")]
        public System.Collections.ObjectModel.Collection<LinkType> Link {
            get {
                return this._link;
            }
            set {
                this._link = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return ((Link != null) 
                            && (Link.Count != 0));
            }
        }

        public NetworkConfigSectionType() {
            this._link = new System.Collections.ObjectModel.Collection<LinkType>();
            this._networkConfig = new System.Collections.ObjectModel.Collection<VAppNetworkConfigurationType>();
            this._any = new System.Collections.ObjectModel.Collection<XmlElement>();
        }

        [XmlElementAttribute("NetworkConfig")]
        [DescriptionAttribute("always Represents the the configuration of a vApp network. false")]
        public System.Collections.ObjectModel.Collection<VAppNetworkConfigurationType> NetworkConfig {
            get {
                return this._networkConfig;
            }
            set {
                this._networkConfig = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool NetworkConfigSpecified {
            get {
                return ((NetworkConfig != null) 
                            && (NetworkConfig.Count != 0));
            }
        }

        [XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<XmlElement> Any {
            get {
                return this._any;
            }
            set {
                this._any = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool AnySpecified {
            get {
                return ((Any != null) 
                            && (Any.Count != 0));
            }
        }

        [XmlAttributeAttribute()]
        [DescriptionAttribute("none A reference to the section in URL format. false")]
        public string href {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        [DescriptionAttribute("none The MIME type of the section. false")]
        public string type {
            get;
            set;
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute("NetworkConfigurationType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 The configurations applied to a network. This is an abstract base type. The" +
        " concrete types include those for vApp and Organization wide networks.")]
    public class NetworkConfigurationType : VCloudExtensibleType {
        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<NetworkServiceType> _features;

        [XmlIgnoreAttribute()]
        private bool _dualStackNetwork;

        [XmlElementAttribute("BackwardCompatibilityMode")]
        [DescriptionAttribute("5.1 always Compatibility mode. Default is false. If set to true, will allow users t" +
            "o write firewall rules in the old 1.5 format. The new format does not require to" +
            " use direction in firewall rules. Also, for firewall rules to allow NAT traffic " +
            "the filter is applied on the original IP addresses. Once set to true cannot be r" +
            "everted back to false. false")]
        public bool BackwardCompatibilityMode {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool BackwardCompatibilityModeSpecified {
            get;
            set;
        }

        [XmlElementAttribute("IpScope")]
        [DescriptionAttribute("always Includes IP level configuration items such as gateway, dns, subnet, IP addr" +
            "ess pool to be used for allocation. Note that the pool of IP addresses needs to " +
            "fall within the subnet/mask of the IpScope. false")]
        public IpScopeType IpScope {
            get;
            set;
        }

        [XmlElementAttribute("IpScopes")]
        [DescriptionAttribute("always A list of IP scopes for the network. false")]
        public IpScopesType IpScopes {
            get;
            set;
        }

        [XmlElementAttribute("ParentNetwork")]
        [DescriptionAttribute("always Contains reference to parent network. false")]
        public ReferenceType ParentNetwork {
            get;
            set;
        }

        [XmlElementAttribute("FenceMode")]
        [DescriptionAttribute("always Isolation type of the network. If ParentNetwork is specified, this property" +
            " controls connectivity to the parent. One of: bridged (connected directly to th" +
            "e ParentNetwork), isolated (not connected to any other network), natRouted (conn" +
            "ected to the ParentNetwork via a NAT service) true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string FenceMode {
            get;
            set;
        }

        [XmlElementAttribute("RetainNetInfoAcrossDeployments")]
        [DescriptionAttribute("always 1.5 Specifies whether the network resources such as IP/MAC of router will" +
            " be retained across deployments. Default is false. false")]
        public bool RetainNetInfoAcrossDeployments {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool RetainNetInfoAcrossDeploymentsSpecified {
            get;
            set;
        }

        [XmlArrayAttribute("Features")]
        [XmlArrayItem("DhcpService", Type=typeof(DhcpServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [XmlArrayItem("FirewallService", Type=typeof(FirewallServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [XmlArrayItem("NatService", Type=typeof(NatServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [XmlArrayItem("IpsecVpnService", Type=typeof(IpsecVpnServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [XmlArrayItem("StaticRoutingService", Type=typeof(StaticRoutingServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [XmlArrayItem("GatewayIpsecVpnService", Type=typeof(GatewayIpsecVpnServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [XmlArrayItem("LoadBalancerService", Type=typeof(LoadBalancerServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [XmlArrayItem("GatewayDhcpService", Type=typeof(GatewayDhcpServiceType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [XmlArrayItem("NetworkService", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [DescriptionAttribute("always Network features like DHCP, firewall and NAT rules. false")]
        public System.Collections.ObjectModel.Collection<NetworkServiceType> Features {
            get {
                return this._features;
            }
            set {
                this._features = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool FeaturesSpecified {
            get {
                return ((Features != null) 
                            && (Features.Count != 0));
            }
        }

        public NetworkConfigurationType() {
            this._features = new System.Collections.ObjectModel.Collection<NetworkServiceType>();
        }

        [XmlElementAttribute("SyslogServerSettings")]
        [DescriptionAttribute("none Syslog server settings for the network. false")]
        public SyslogServerSettingsType SyslogServerSettings {
            get;
            set;
        }

        [XmlElementAttribute("RouterInfo")]
        [DescriptionAttribute("1.5 none Specifies router information. false")]
        public RouterInfoType RouterInfo {
            get;
            set;
        }

        [XmlElementAttribute("AdvancedNetworkingEnabled")]
        [DescriptionAttribute("always True if Advanced Networking has been enabled. false")]
        public bool AdvancedNetworkingEnabled {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool AdvancedNetworkingEnabledSpecified {
            get;
            set;
        }

        [XmlElementAttribute("SubInterface")]
        [DescriptionAttribute("always True if Network is connected to an Edge Gateway subinterface. false")]
        public bool SubInterface {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool SubInterfaceSpecified {
            get;
            set;
        }

        [XmlElementAttribute("DistributedInterface")]
        [DescriptionAttribute("always True if Network is connected to a distributed logical router. false")]
        public bool DistributedInterface {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool DistributedInterfaceSpecified {
            get;
            set;
        }

        [XmlElementAttribute("ServiceInterface")]
        [DescriptionAttribute("always True if Network is connected as a service interface to a Nsx-T Tier1 Gatew" +
            "ay. false")]
        public bool ServiceInterface {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool ServiceInterfaceSpecified {
            get;
            set;
        }

        [XmlElementAttribute("GuestVlanAllowed")]
        [DescriptionAttribute("always True if Network allows guest VLAN tagging. false")]
        public bool GuestVlanAllowed {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool GuestVlanAllowedSpecified {
            get;
            set;
        }

        [XmlElementAttribute("Connected")]
        [DescriptionAttribute("always True if Network is marked as connected in NSX. Defaults to true. false")]
        public bool Connected {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool ConnectedSpecified {
            get;
            set;
        }

        [DefaultValueAttribute(false)]
        [XmlElementAttribute("DualStackNetwork")]
        [DescriptionAttribute("always True if Network is a dual stack network, false if not. A dual stack network" +
            " has both an IPv4 and an IPv6 subnet. Defaults to false. false")]
        public bool DualStackNetwork {
            get {
                return this._dualStackNetwork;
            }
            set {
                this._dualStackNetwork = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("NetworkConnectionSection", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute("NetworkConnectionSectionType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Container for the network connections of this virtual machine.")]
    public class NetworkConnectionSectionType : Section_Type {
        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<NetworkConnectionType> _networkConnection;

        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<LinkType> _link;

        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<XmlElement> _any;

        [XmlElementAttribute("PrimaryNetworkConnectionIndex")]
        [DescriptionAttribute("always Virtual slot number associated with the NIC that should be considered this" +
            " virtual machine\'s primary network connection. Defaults to slot 0. false")]
        public int PrimaryNetworkConnectionIndex {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool PrimaryNetworkConnectionIndexSpecified {
            get;
            set;
        }

        [XmlElementAttribute("NetworkConnection")]
        [DescriptionAttribute("always Represents a network connection in the virtual machine. false")]
        public System.Collections.ObjectModel.Collection<NetworkConnectionType> NetworkConnection {
            get {
                return this._networkConnection;
            }
            set {
                this._networkConnection = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool NetworkConnectionSpecified {
            get {
                return ((NetworkConnection != null) 
                            && (NetworkConnection.Count != 0));
            }
        }

        public NetworkConnectionSectionType() {
            this._networkConnection = new System.Collections.ObjectModel.Collection<NetworkConnectionType>();
            this._link = new System.Collections.ObjectModel.Collection<LinkType>();
            this._any = new System.Collections.ObjectModel.Collection<XmlElement>();
        }

        [XmlElementAttribute("Link")]
        [DescriptionAttribute("none A link to an operation on this section. false")]
        public System.Collections.ObjectModel.Collection<LinkType> Link {
            get {
                return this._link;
            }
            set {
                this._link = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return ((Link != null) 
                            && (Link.Count != 0));
            }
        }

        [XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<XmlElement> Any {
            get {
                return this._any;
            }
            set {
                this._any = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool AnySpecified {
            get {
                return ((Any != null) 
                            && (Any.Count != 0));
            }
        }

        [XmlAttributeAttribute()]
        [DescriptionAttribute("none A reference to the section in URL format. false")]
        public string href {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        [DescriptionAttribute("none The MIME type of the section. false")]
        public string type {
            get;
            set;
        }
    }
}
