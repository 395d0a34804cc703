namespace EvteTo.vCloud.Api.Schema {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("HybridSettings", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description(@"5.6 Public URL and certificate of the Cloud Proxy end point.")]
    public class HybridSettingsType : ResourceType {
        [System.Xml.Serialization.XmlElementAttribute("CloudProxyBaseUri")]
        [Description(@"none Effective base URI for Cloud Proxy (wss) endpoint. By default this value is the same as the base URI for API endpoint. This value can be overridden by specifying CloudProxyBaseUriOverride. false")]
        public string CloudProxyBaseUri {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CloudProxyBaseUriPublicCertChain")]
        [Description(@"none Effective SSL public certificate chain for the effective base URI for Cloud Proxy (wss) endpoint. The certificate chain is PEM encoded X.509 certificates. By default this value is the same as the public certificate chain for the API endpoint. This value can be overridden by specifying CloudProxyBaseUriPublicCertChainOverride. This value will be empty if URI is overridden but certificate is not. false")]
        public string CloudProxyBaseUriPublicCertChain {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CloudProxyBaseUriOverride")]
        [Description(@"always Base URI for Cloud Proxy (wss) endpoint. Leave empty to use the default. false")]
        public string CloudProxyBaseUriOverride {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CloudProxyBaseUriPublicCertChainOverride")]
        [Description(@"always SSL public certificate chain for the base URI for Cloud Proxy (wss) endpoint. The certificate chain must be PEM encoded X.509 certificates. A Base URI override must be specified if this value is included in a request. false")]
        public string CloudProxyBaseUriPublicCertChainOverride {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CloudProxyFromCloudTunnelHost")]
        [Description(@"none IP address or hostname of the effective host used for from-the-cloud tunnels. false")]
        public string CloudProxyFromCloudTunnelHost {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CloudProxyFromCloudTunnelHostOverride")]
        [Description(@"none IP address or hostname of the host used for from-the-cloud tunnels. Leave empty to use default. false")]
        public string CloudProxyFromCloudTunnelHostOverride {
            get; set;
        }
    }
}
