namespace EvteTo.vCloud.Api.Schema {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OrgSettingsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgSettings", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Container for this organization\'s settings. 1.5")]
    public class OrgSettingsType : ResourceType {
        
        private OrgGeneralSettingsType orgGeneralSettingsField;
        
        private OrgLeaseSettingsType vAppLeaseSettingsField;
        
        private OrgVAppTemplateLeaseSettingsType vAppTemplateLeaseSettingsField;
        
        private OrgLdapSettingsType orgLdapSettingsField;
        
        private OrgEmailSettingsType orgEmailSettingsField;
        
        private OrgPasswordPolicySettingsType orgPasswordPolicySettingsField;
        
        private OrgOperationLimitsSettingsType orgOperationLimitsSettingsField;
        
        private OrgFederationSettingsType orgFederationSettingsField;
        
        private OrgOAuthSettingsType orgOAuthSettingsField;
        
        [System.ComponentModel.DescriptionAttribute("always Represents general settings for this organization. false")]
        [System.Xml.Serialization.XmlElementAttribute("OrgGeneralSettings")]
        public OrgGeneralSettingsType OrgGeneralSettings {
            get {
                return this.orgGeneralSettingsField;
            }
            set {
                this.orgGeneralSettingsField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Represents default lease durations and related policies for this organization. Runtime lease default is 7 days. Storage lease default is 30 days. false")]
        [System.Xml.Serialization.XmlElementAttribute("VAppLeaseSettings")]
        public OrgLeaseSettingsType VAppLeaseSettings {
            get {
                return this.vAppLeaseSettingsField;
            }
            set {
                this.vAppLeaseSettingsField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always 1.5 Represents default vAppTemplate lease policies for this organization. Storage lease default is 30 days. false")]
        [System.Xml.Serialization.XmlElementAttribute("VAppTemplateLeaseSettings")]
        public OrgVAppTemplateLeaseSettingsType VAppTemplateLeaseSettings {
            get {
                return this.vAppTemplateLeaseSettingsField;
            }
            set {
                this.vAppTemplateLeaseSettingsField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Represents the hostname and connection details for this organization\'s primary LDAP service. false")]
        [System.Xml.Serialization.XmlElementAttribute("OrgLdapSettings")]
        public OrgLdapSettingsType OrgLdapSettings {
            get {
                return this.orgLdapSettingsField;
            }
            set {
                this.orgLdapSettingsField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Represents the email settings for this organization. false")]
        [System.Xml.Serialization.XmlElementAttribute("OrgEmailSettings")]
        public OrgEmailSettingsType OrgEmailSettings {
            get {
                return this.orgEmailSettingsField;
            }
            set {
                this.orgEmailSettingsField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("always Represents the password policy settings for this organization. false")]
        [System.Xml.Serialization.XmlElementAttribute("OrgPasswordPolicySettings")]
        public OrgPasswordPolicySettingsType OrgPasswordPolicySettings {
            get {
                return this.orgPasswordPolicySettingsField;
            }
            set {
                this.orgPasswordPolicySettingsField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("Represents operation limits settings for this organization. false")]
        [System.Xml.Serialization.XmlElementAttribute("OrgOperationLimitsSettings")]
        public OrgOperationLimitsSettingsType OrgOperationLimitsSettings {
            get {
                return this.orgOperationLimitsSettingsField;
            }
            set {
                this.orgOperationLimitsSettingsField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("5.1 always Represents federated identity settings for this organization. false")]
        [System.Xml.Serialization.XmlElementAttribute("OrgFederationSettings")]
        public OrgFederationSettingsType OrgFederationSettings {
            get {
                return this.orgFederationSettingsField;
            }
            set {
                this.orgFederationSettingsField = value;
            }
        }
        
        [System.ComponentModel.DescriptionAttribute("9.0 always Contains OAuth identity provider settings for this organization. false")]
        [System.Xml.Serialization.XmlElementAttribute("OrgOAuthSettings")]
        public OrgOAuthSettingsType OrgOAuthSettings {
            get {
                return this.orgOAuthSettingsField;
            }
            set {
                this.orgOAuthSettingsField = value;
            }
        }
    }
}
