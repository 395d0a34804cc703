namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NsxTManagerType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlRootAttribute("NsxTManager", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("NSX_T_SUPPORT Represents credentials to a NSX-T Manager.")]
    public class NsxTManagerType : ServerType {
        
        private string deploymentTypeField;
        
        private ReferenceType virtualCenterReferenceField;
        
        private ReferenceType serviceAppReferenceField;
        
        private string networkProviderScopeField;
        
        private string versionField;
        
        private ReferenceType proxyConfigurationReferenceField;
        
        private bool globalManagerField;
        
        private System.Collections.ObjectModel.Collection<ReferenceType> localNsxTManagerRefField;
        
        private string localManagerLocationNameField;
        
        public NsxTManagerType() {
            this.localNsxTManagerRefField = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
        
    	[Description("create SERVICE_APPS How the NSX-T Manager is deployed. false")]
    	[System.Xml.Serialization.XmlElementAttribute("DeploymentType")]
        public string DeploymentType {
            get {
                return this.deploymentTypeField;
            }
            set {
                this.deploymentTypeField = value;
            }
        }
        
    	[Description("none SERVICE_APPS Reference to linked VCenter for VMC. false")]
    	[System.Xml.Serialization.XmlElementAttribute("VirtualCenterReference")]
        public ReferenceType VirtualCenterReference {
            get {
                return this.virtualCenterReferenceField;
            }
            set {
                this.virtualCenterReferenceField = value;
            }
        }
        
    	[Description("none SERVICE_APPS Reference to Service Application that owns this NSX-T Manager. false")]
    	[System.Xml.Serialization.XmlElementAttribute("ServiceAppReference")]
        public ReferenceType ServiceAppReference {
            get {
                return this.serviceAppReferenceField;
            }
            set {
                this.serviceAppReferenceField = value;
            }
        }
        
    	[Description("none Public label of this NSX-T server visible to all tenants. false")]
    	[System.Xml.Serialization.XmlElementAttribute("NetworkProviderScope")]
        public string NetworkProviderScope {
            get {
                return this.networkProviderScopeField;
            }
            set {
                this.networkProviderScopeField = value;
            }
        }
        
    	[Description("none Version of the NsxT Manager. false")]
    	[System.Xml.Serialization.XmlElementAttribute("Version")]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
    	[Description("38.0 none Reference to Proxy Configuration to use for contacting this NSX-T Manager. This attribute is deprecated; use /cloudapi/1.0.0/proxyRules instead. Proxy Rules will take precedence over this attribute. false")]
    	[System.Xml.Serialization.XmlElementAttribute("ProxyConfigurationReference")]
        public ReferenceType ProxyConfigurationReference {
            get {
                return this.proxyConfigurationReferenceField;
            }
            set {
                this.proxyConfigurationReferenceField = value;
            }
        }
        
    	[Description("always Set to true if the NSX-T Manager being registered is a Global NSX-T Manager. false")]
    	[System.Xml.Serialization.XmlElementAttribute("GlobalManager")]
    	[DefaultValue(false)]
        public bool GlobalManager {
            get {
                return this.globalManagerField;
            }
            set {
                this.globalManagerField = value;
            }
        }
        
    	[Description("always Associated local NSX-T managers if this is a global manager. false")]
    	[System.Xml.Serialization.XmlElementAttribute("LocalNsxTManagerRef")]
        public System.Collections.ObjectModel.Collection<ReferenceType> LocalNsxTManagerRef {
            get {
                return this.localNsxTManagerRefField;
            }
            set {
                this.localNsxTManagerRefField = value;
            }
        }
        
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocalNsxTManagerRefSpecified {
            get {
                return ((this.localNsxTManagerRefField != null) 
                        && (0 != this.localNsxTManagerRefField.Count));
            }
        }
        
    	[Description("none The location name of the local Nsx-T Manager. false")]
    	[System.Xml.Serialization.XmlElementAttribute("LocalManagerLocationName")]
        public string LocalManagerLocationName {
            get {
                return this.localManagerLocationNameField;
            }
            set {
                this.localManagerLocationNameField = value;
            }
        }
    }
}
