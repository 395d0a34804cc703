namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlRoot("SystemSettings", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("Represents system-level settings. 1.5")]
    public class SystemSettingsType : ResourceType {
        
        [XmlElement("GeneralSettings")]
        [Description("General settings. false")]
        public GeneralSettingsType GeneralSettings {
            get;
            set;
        }
        
        [XmlElement("NotificationsSettings")]
        [Description("Notifications settings. false")]
        public NotificationsSettingsType NotificationsSettings {
            get;
            set;
        }
        
        [XmlElement("LdapSettings")]
        [Description("LDAP settings. false")]
        public LdapSettingsType LdapSettings {
            get;
            set;
        }
        
        [XmlElement("AmqpSettings")]
        [Description("AMQP settings. false")]
        public AmqpSettingsType AmqpSettings {
            get;
            set;
        }
        
        [XmlElement("EmailSettings")]
        [Description("Email settings. false")]
        public EmailSettingsType EmailSettings {
            get;
            set;
        }
        
        [XmlElement("License")]
        [Description("Settings for retrieving and updating vCloud Director license information. false")]
        public LicenseType License {
            get;
            set;
        }
        
        [XmlElement("BrandingSettings")]
        [Description("BrandingSettings stores all information about how to brand the product for vCloud service, like provider name, logo etc. false")]
        public BrandingSettingsType BrandingSettings {
            get;
            set;
        }
        
        [XmlElement("BlockingTaskSettings")]
        [Description("Blocking task settings. false")]
        public BlockingTaskSettingsType BlockingTaskSettings {
            get;
            set;
        }
        
        [XmlElement("PasswordPolicySettings")]
        [Description("Password policy settings for the cloud provider administrator. These are also inherited by organizations, unless overridden at the organization level. false")]
        public SystemPasswordPolicySettingsType PasswordPolicySettings {
            get;
            set;
        }
        
        [XmlElement("KerberosSettings")]
        [Description("34.0 5.1 36.0 Kerberos settings. &lt;br&gt; &lt;b&gt; Kerberos support has been removed.&lt;/b&gt; false")]
        public KerberosSettingsType KerberosSettings {
            get;
            set;
        }
        
        [XmlElement("LookupServiceSettings")]
        [Description("5.1 caldeRex lookup service settings. This element is deprecated and no longer required or used. false 34.0 36.0")]
        public LookupServiceSettingsType LookupServiceSettings {
            get;
            set;
        }
        
        [XmlElement("CatalogSettings")]
        [Description("5.5 Catalog settings. false")]
        public CatalogSettingsType CatalogSettings {
            get;
            set;
        }
        
        [XmlElement("OperationLimitsSettings")]
        [Description("20.0 Global Tenant Throttling limits false")]
        public OperationLimitsSettingsType OperationLimitsSettings {
            get;
            set;
        }
        
        [XmlElement("CpomSettings")]
        [Description("32.0 CPoM Settings. false")]
        public CpomSettingsType CpomSettings {
            get;
            set;
        }
        
        public SystemSettingsType() : 
                base() {
        }
    }
}
