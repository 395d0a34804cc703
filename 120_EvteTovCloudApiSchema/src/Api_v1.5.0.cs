namespace EvteTo.vCloud.Api.Schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("1.5 Represents details of an IPSec-VPN tunnel.")]
    [System.Xml.Serialization.XmlTypeAttribute("IpsecVpnTunnelType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class IpsecVpnTunnelType : VCloudExtensibleType {
        
        [System.ComponentModel.DescriptionAttribute("1.5 always A name for the tunnel. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        public string Name {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("1.5 always A description of the tunnel. false")]
        [System.Xml.Serialization.XmlElementAttribute("Description")]
        public string Description {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("1.5 always Details about the peer network. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("IpsecVpnLocalPeer", Type=typeof(IpsecVpnLocalPeerType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("IpsecVpnRemotePeer", Type=typeof(IpsecVpnRemotePeerType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("IpsecVpnThirdPartyPeer", Type=typeof(IpsecVpnThirdPartyPeerType), Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.Xml.Serialization.XmlElementAttribute("IpsecVpnPeer")]
        public IpsecVpnPeerType IpsecVpnPeer {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("1.5 always IP address of the peer Edge device. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("PeerIpAddress")]
        public string PeerIpAddress {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("1.5 always Address of the peer network. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("PeerNetworkAddress")]
        public string PeerNetworkAddress {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("1.5 always Netmask of the peer network. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("PeerNetworkMask")]
        public string PeerNetworkMask {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("1.5 always Shared secret used for authentication. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("SharedSecret")]
        public string SharedSecret {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("1.5 always Encryption protocol to be used. One of: AES, AES256, TRIPLEDES, AESGCM true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("EncryptionProtocol")]
        public string EncryptionProtocol {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("1.5 always MTU for the tunnel. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Mtu")]
        public int Mtu {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("1.5 always Specifies if the IPSec-VPN Tunnel should be enabled. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("IsEnabled")]
        public bool IsEnabled {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("1.5 always Specifies if the IPSec-VPN Tunnel is operational. false")]
        [System.Xml.Serialization.XmlElementAttribute("IsOperational")]
        public bool IsOperational {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsOperationalSpecified {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("1.5 always Details, in case the tunnel state is set to error. false")]
        [System.Xml.Serialization.XmlElementAttribute("ErrorDetails")]
        public string ErrorDetails {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("1.5 Gives more details of peer end point not managed by vCloud Director.")]
    [System.Xml.Serialization.XmlTypeAttribute("IpsecVpnUnmanagedPeerType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IpsecVpnThirdPartyPeerType))]
    public abstract class IpsecVpnUnmanagedPeerType : IpsecVpnPeerType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("KeystoreUpdateParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 Parameters for keystore update.")]
    [System.Xml.Serialization.XmlTypeAttribute("KeystoreUpdateParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class KeystoreUpdateParamsType : FileUploadParamsType {
        
        [System.ComponentModel.DescriptionAttribute("create Password for the keystore. false")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string password {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("KeystoreUploadSocket", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 Upload socket for keystore.")]
    [System.Xml.Serialization.XmlTypeAttribute("KeystoreUploadSocketType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class KeystoreUploadSocketType : FileUploadSocketType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("5.1 Represents persistence type for a load balancer service profile.")]
    [System.Xml.Serialization.XmlTypeAttribute("LBPersistenceType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class LBPersistenceType : VCloudExtensibleType {
        
        [System.ComponentModel.DescriptionAttribute("always Persistence method. One of: COOKIE, SSL_SESSION_ID. true")]
        [System.Xml.Serialization.XmlElementAttribute("Method")]
        public string Method {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Cookie name when persistence method is COOKIE. false")]
        [System.Xml.Serialization.XmlElementAttribute("CookieName")]
        public string CookieName {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Cookie Mode. One of: INSERT, PREFIX, APP. false")]
        [System.Xml.Serialization.XmlElementAttribute("CookieMode")]
        public string CookieMode {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("5.1 Represents a service port health check list.")]
    [System.Xml.Serialization.XmlTypeAttribute("LBPoolHealthCheckType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class LBPoolHealthCheckType : VCloudExtensibleType {
        
        [System.ComponentModel.DescriptionAttribute("always Load balancer service port health check mode. One of: TCP, HTTP, SSL. true")]
        [System.Xml.Serialization.XmlElementAttribute("Mode")]
        public string Mode {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Load balancer service port health check URI. false")]
        [System.Xml.Serialization.XmlElementAttribute("Uri")]
        public string Uri {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Health threshold for this service port. false")]
        [System.Xml.Serialization.XmlElementAttribute("HealthThreshold")]
        public string HealthThreshold {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Unhealth check port for this profile. false")]
        [System.Xml.Serialization.XmlElementAttribute("UnhealthThreshold")]
        public string UnhealthThreshold {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("none Interval between health checks. false")]
        [System.Xml.Serialization.XmlElementAttribute("Interval")]
        public string Interval {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("none Health check timeout. false")]
        [System.Xml.Serialization.XmlElementAttribute("Timeout")]
        public string Timeout {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("5.1 Represents a member in a load balancer pool.")]
    [System.Xml.Serialization.XmlTypeAttribute("LBPoolMemberType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class LBPoolMemberType : VCloudExtensibleType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<LBPoolServicePortType> _servicePort;
        
        [System.ComponentModel.DescriptionAttribute("always IP Address for load balancer member. true")]
        [System.Xml.Serialization.XmlElementAttribute("IpAddress")]
        public string IpAddress {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Condition for this member. Can be enabled or disabled. true")]
        [System.Xml.Serialization.XmlElementAttribute("Condition")]
        public string Condition {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Weight of this member. true")]
        [System.Xml.Serialization.XmlElementAttribute("Weight")]
        public string Weight {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Load balancer member service port. false")]
        [System.Xml.Serialization.XmlElementAttribute("ServicePort")]
        public System.Collections.ObjectModel.Collection<LBPoolServicePortType> ServicePort {
            get {
                return this._servicePort;
            }
            set {
                this._servicePort = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServicePortSpecified {
            get {
                return ((this.ServicePort != null) 
                            && (0 != this.ServicePort.Count));
            }
        }
        public LBPoolMemberType() {
            this._servicePort = new System.Collections.ObjectModel.Collection<LBPoolServicePortType>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("5.1 Represents a service port in a load balancer pool.")]
    [System.Xml.Serialization.XmlTypeAttribute("LBPoolServicePortType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class LBPoolServicePortType : VCloudExtensibleType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<LBPoolHealthCheckType> _healthCheck;
        
        [System.ComponentModel.DescriptionAttribute("always True if this service port is enabled. false")]
        [System.Xml.Serialization.XmlElementAttribute("IsEnabled")]
        public bool IsEnabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEnabledSpecified {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Load balancer protocol type. One of: HTTP, HTTPS, TCP. true")]
        [System.Xml.Serialization.XmlElementAttribute("Protocol")]
        public string Protocol {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Load Balancer algorithm type. One of: IP_HASH, ROUND_ROBIN, URI, LEAST_CONN. true")]
        [System.Xml.Serialization.XmlElementAttribute("Algorithm")]
        public string Algorithm {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Port for this service profile. true")]
        [System.Xml.Serialization.XmlElementAttribute("Port")]
        public string Port {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Health check port for this profile. false")]
        [System.Xml.Serialization.XmlElementAttribute("HealthCheckPort")]
        public string HealthCheckPort {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("none Health check list. false")]
        [System.Xml.Serialization.XmlElementAttribute("HealthCheck")]
        public System.Collections.ObjectModel.Collection<LBPoolHealthCheckType> HealthCheck {
            get {
                return this._healthCheck;
            }
            set {
                this._healthCheck = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HealthCheckSpecified {
            get {
                return ((this.HealthCheck != null) 
                            && (0 != this.HealthCheck.Count));
            }
        }
        public LBPoolServicePortType() {
            this._healthCheck = new System.Collections.ObjectModel.Collection<LBPoolHealthCheckType>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("5.1 Represents service profile for a load balancing virtual server.")]
    [System.Xml.Serialization.XmlTypeAttribute("LBVirtualServerServiceProfileType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class LBVirtualServerServiceProfileType : VCloudExtensibleType {
        
        [System.ComponentModel.DescriptionAttribute("always True if this service profile is enabled. false")]
        [System.Xml.Serialization.XmlElementAttribute("IsEnabled")]
        public bool IsEnabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEnabledSpecified {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Load balancer Protocol type. One of: HTTP, HTTPS, TCP. true")]
        [System.Xml.Serialization.XmlElementAttribute("Protocol")]
        public string Protocol {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Port for this service profile. true")]
        [System.Xml.Serialization.XmlElementAttribute("Port")]
        public string Port {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Persistence type for service profile. false")]
        [System.Xml.Serialization.XmlElementAttribute("Persistence")]
        public LBPersistenceType Persistence {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("LeaseSettingsSection", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents vApp lease settings.")]
    [System.Xml.Serialization.XmlTypeAttribute("LeaseSettingsSectionType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class LeaseSettingsSectionType : EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<LinkType> _link;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;
        
        [System.ComponentModel.DescriptionAttribute("none Optional link to an entity or operation associated with this section. false")]
        [System.Xml.Serialization.XmlElementAttribute("Link")]
        public System.Collections.ObjectModel.Collection<LinkType> Link {
            get {
                return this._link;
            }
            set {
                this._link = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified {
            get {
                return ((this.Link != null) 
                            && (0 != this.Link.Count));
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Deployment lease in seconds. false")]
        [System.Xml.Serialization.XmlElementAttribute("DeploymentLeaseInSeconds")]
        public int DeploymentLeaseInSeconds {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeploymentLeaseInSecondsSpecified {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Storage lease in seconds. false")]
        [System.Xml.Serialization.XmlElementAttribute("StorageLeaseInSeconds")]
        public int StorageLeaseInSeconds {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StorageLeaseInSecondsSpecified {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("none Expiration date/time of deployment lease. false")]
        [System.Xml.Serialization.XmlElementAttribute("DeploymentLeaseExpiration", DataType="dateTime")]
        public System.DateTime DeploymentLeaseExpiration {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeploymentLeaseExpirationSpecified {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("none Expiration date/time of storage lease. false")]
        [System.Xml.Serialization.XmlElementAttribute("StorageLeaseExpiration", DataType="dateTime")]
        public System.DateTime StorageLeaseExpiration {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StorageLeaseExpirationSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlElement> Any {
            get {
                return this._any;
            }
            set {
                this._any = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified {
            get {
                return ((this.Any != null) 
                            && (0 != this.Any.Count));
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("none A reference to the section in URL format. false")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string href {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("none The MIME type of the section. false")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get;
            set;
        }
        public LeaseSettingsSectionType() {
            this._link = new System.Collections.ObjectModel.Collection<LinkType>();
            this._any = new System.Collections.ObjectModel.Collection<System.Xml.XmlElement>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Link", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Extends reference type by adding relation attribute. Defines" +
        " a hyper-link with a relationship, hyper-link reference, and an optional MIME typ" +
        "e.")]
    [System.Xml.Serialization.XmlTypeAttribute("LinkType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class LinkType : ReferenceType {
        
        [System.ComponentModel.DescriptionAttribute("always Defines the relationship of the link to the object that contains it. A" +
            " relationship can be the name of an operation on the object, a reference to a co" +
            "ntained or containing object, or a reference to an alternate representation of " +
            "the object. The relationship value implies the HTTP verb to use when you use the" +
            " link\'s href as a request URL. See the vCloud API Programming Guide for a list o" +
            "f links and link relations. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rel {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("none 33.0 Defines the model expected for modification calls. This field is populate" +
            "d when the href is expected to link to a vCloud OpenApi endpoint. false")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string model {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("5.1 Represents a load balancer pool.")]
    [System.Xml.Serialization.XmlTypeAttribute("LoadBalancerPoolType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class LoadBalancerPoolType : VCloudExtensibleType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<LBPoolServicePortType> _servicePort;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<LBPoolMemberType> _member;
        
        [System.ComponentModel.DescriptionAttribute("always Load balancer pool id. false")]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public string Id {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Load balancer pool name. true")]
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        public string Name {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Load balancer pool description. false")]
        [System.Xml.Serialization.XmlElementAttribute("Description")]
        public string Description {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Load balancer pool service port. true")]
        [System.Xml.Serialization.XmlElementAttribute("ServicePort")]
        public System.Collections.ObjectModel.Collection<LBPoolServicePortType> ServicePort {
            get {
                return this._servicePort;
            }
            set {
                this._servicePort = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServicePortSpecified {
            get {
                return ((this.ServicePort != null) 
                            && (0 != this.ServicePort.Count));
            }
        }
        public LoadBalancerPoolType() {
            this._servicePort = new System.Collections.ObjectModel.Collection<LBPoolServicePortType>();
            this._member = new System.Collections.ObjectModel.Collection<LBPoolMemberType>();
        }
        
        [System.ComponentModel.DescriptionAttribute("always Load balancer pool member. true")]
        [System.Xml.Serialization.XmlElementAttribute("Member")]
        public System.Collections.ObjectModel.Collection<LBPoolMemberType> Member {
            get {
                return this._member;
            }
            set {
                this._member = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemberSpecified {
            get {
                return ((this.Member != null) 
                            && (0 != this.Member.Count));
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("none True if the load balancer pool is operational. false")]
        [System.Xml.Serialization.XmlElementAttribute("Operational")]
        public bool Operational {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperationalSpecified {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("none Error details for this pool. false")]
        [System.Xml.Serialization.XmlElementAttribute("ErrorDetails")]
        public string ErrorDetails {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("LoadBalancerService", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 Represents gateway load balancer service. always Load Balancer se" +
        "rvice settings")]
    [System.Xml.Serialization.XmlTypeAttribute("LoadBalancerServiceType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class LoadBalancerServiceType : NetworkServiceType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<LoadBalancerPoolType> _pool;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<LoadBalancerVirtualServerType> _virtualServer;
        
        [System.ComponentModel.DescriptionAttribute("always List of load balancer pools. false")]
        [System.Xml.Serialization.XmlElementAttribute("Pool")]
        public System.Collections.ObjectModel.Collection<LoadBalancerPoolType> Pool {
            get {
                return this._pool;
            }
            set {
                this._pool = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PoolSpecified {
            get {
                return ((this.Pool != null) 
                            && (0 != this.Pool.Count));
            }
        }
        public LoadBalancerServiceType() {
            this._pool = new System.Collections.ObjectModel.Collection<LoadBalancerPoolType>();
            this._virtualServer = new System.Collections.ObjectModel.Collection<LoadBalancerVirtualServerType>();
        }
        
        [System.ComponentModel.DescriptionAttribute("always List of load balancer virtual servers. false")]
        [System.Xml.Serialization.XmlElementAttribute("VirtualServer")]
        public System.Collections.ObjectModel.Collection<LoadBalancerVirtualServerType> VirtualServer {
            get {
                return this._virtualServer;
            }
            set {
                this._virtualServer = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VirtualServerSpecified {
            get {
                return ((this.VirtualServer != null) 
                            && (0 != this.VirtualServer.Count));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("5.1 Represents a load balancer virtual server.")]
    [System.Xml.Serialization.XmlTypeAttribute("LoadBalancerVirtualServerType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class LoadBalancerVirtualServerType : VCloudExtensibleType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<LBVirtualServerServiceProfileType> _serviceProfile;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VendorTemplateType> _loadBalancerTemplates;
        
        [System.ComponentModel.DescriptionAttribute("always True if this virtual server is enabled. false")]
        [System.Xml.Serialization.XmlElementAttribute("IsEnabled")]
        public bool IsEnabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEnabledSpecified {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Load balancer virtual server name. true")]
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        public string Name {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Load balancer virtual server description. false")]
        [System.Xml.Serialization.XmlElementAttribute("Description")]
        public string Description {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Gateway Interface to which Load Balancer Virtual Server is bound. tru" +
            "e")]
        [System.Xml.Serialization.XmlElementAttribute("Interface")]
        public ReferenceType Interface {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Load balancer virtual server IP Address. true")]
        [System.Xml.Serialization.XmlElementAttribute("IpAddress")]
        public string IpAddress {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("always Load balancer virtual server service profiles. true")]
        [System.Xml.Serialization.XmlElementAttribute("ServiceProfile")]
        public System.Collections.ObjectModel.Collection<LBVirtualServerServiceProfileType> ServiceProfile {
            get {
                return this._serviceProfile;
            }
            set {
                this._serviceProfile = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceProfileSpecified {
            get {
                return ((this.ServiceProfile != null) 
                            && (0 != this.ServiceProfile.Count));
            }
        }
        public LoadBalancerVirtualServerType() {
            this._serviceProfile = new System.Collections.ObjectModel.Collection<LBVirtualServerServiceProfileType>();
            this._loadBalancerTemplates = new System.Collections.ObjectModel.Collection<VendorTemplateType>();
        }
        
        [System.ComponentModel.DescriptionAttribute("none Enable logging for this virtual server. false")]
        [System.Xml.Serialization.XmlElementAttribute("Logging")]
        public bool Logging {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LoggingSpecified {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("none Name of Load balancer pool associated with this virtual server. true")]
        [System.Xml.Serialization.XmlElementAttribute("Pool")]
        public string Pool {
            get;
            set;
        }
        
        [System.ComponentModel.DescriptionAttribute("5.1 always Service template related attributes. false")]
        [System.Xml.Serialization.XmlElementAttribute("LoadBalancerTemplates")]
        public System.Collections.ObjectModel.Collection<VendorTemplateType> LoadBalancerTemplates {
            get {
                return this._loadBalancerTemplates;
            }
            set {
                this._loadBalancerTemplates = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LoadBalancerTemplatesSpecified {
            get {
                return ((this.LoadBalancerTemplates != null) 
                            && (0 != this.LoadBalancerTemplates.Count));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("5.1 Locality parameters provide a hint that may help optimize plac" +
        "ement of a VM with respect to another VM or an independent disk. See &lt;a href=" +
        "\"http://kb.evteto.com/kb/2105352\"&gt;KB 2105352&lt;/a&gt;.")]
    [System.Xml.Serialization.XmlTypeAttribute("LocalityParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class LocalityParamsType : VCloudExtensibleType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ReferenceType> _resourceEntity;
        
        [System.ComponentModel.DescriptionAttribute("always Reference to a Disk, or a VM. false")]
        [System.Xml.Serialization.XmlElementAttribute("ResourceEntity")]
        public System.Collections.ObjectModel.Collection<ReferenceType> ResourceEntity {
            get {
                return this._resourceEntity;
            }
            set {
                this._resourceEntity = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResourceEntitySpecified {
            get {
                return ((this.ResourceEntity != null) 
                            && (0 != this.ResourceEntity.Count));
            }
        }
        public LocalityParamsType() {
            this._resourceEntity = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
    }
}
