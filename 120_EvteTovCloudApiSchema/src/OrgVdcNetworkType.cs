namespace EvteTo.vCloud.Api.Schema {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OrgVdcNetworkType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgVdcNetwork", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 Represents an Org vDC network in the vCloud model.")]
    public class OrgVdcNetworkType : NetworkType {
        
        private string providerInfoField;
        
        private ReferenceType edgeGatewayField;
        
        private GatewayFeaturesType serviceConfigField;
        
        private bool isSharedField;
        
        private bool isSharedFieldSpecified;
        
        private VimObjectRefType vimPortGroupRefField;
        
        private int statusField;
        
        private bool statusFieldSpecified;
        
        [System.ComponentModel.DescriptionAttribute("always provider Info for the network true")]
        [System.Xml.Serialization.XmlElementAttribute("ProviderInfo")]
        public string ProviderInfo {
            get {
                return this.providerInfoField;
            }
            set {
                this.providerInfoField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always EdgeGateway that connects this Org vDC network. Applicable only for routed networks. false")]
        [System.Xml.Serialization.XmlElementAttribute("EdgeGateway")]
        public ReferenceType EdgeGateway {
            get {
                return this.edgeGatewayField;
            }
            set {
                this.edgeGatewayField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Specifies the service configuration for an isolated Org vDC networks. false")]
        [System.Xml.Serialization.XmlElementAttribute("ServiceConfig")]
        public GatewayFeaturesType ServiceConfig {
            get {
                return this.serviceConfigField;
            }
            set {
                this.serviceConfigField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always True if this network is shared to multiple Org vDCs. false")]
        [System.Xml.Serialization.XmlElementAttribute("IsShared")]
        public bool IsShared {
            get {
                return this.isSharedField;
            }
            set {
                this.isSharedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSharedSpecified {
            get {
                return this.isSharedFieldSpecified;
            }
            set {
                this.isSharedFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always A reference to the network backing object (logical switch, portgroup, etc.) that exists on a vCenter server registered with the system. true")]
        [System.Xml.Serialization.XmlElementAttribute("VimPortGroupRef")]
        public VimObjectRefType VimPortGroupRef {
            get {
                return this.vimPortGroupRefField;
            }
            set {
                this.vimPortGroupRefField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("none Creation status of the org vDC network. One of:&lt;br&gt; 0 (The org vDC network is not completely created)&lt;br&gt; 1 (The org vDC network is ready) false")]
        [System.Xml.Serialization.XmlAttributeAttribute("status")]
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
}
