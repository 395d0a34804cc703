namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "LdapSettingsType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("LdapSettings", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 Defines the hostname and connection details for system LDAP service.")]
    public class LdapSettingsType : ResourceType {
        
        [System.Xml.Serialization.XmlElementAttribute("HostName")]
        [System.ComponentModel.DescriptionAttribute("always Hostname of the LDAP server. false")]
        public string HostName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Port")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always Port at which to connect to the LDAP service. true")]
        public int Port {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IsSsl")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always True if the LDAP service requires an SSL connection. true")]
        public bool IsSsl {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IsSslAcceptAll")]
        [System.ComponentModel.DescriptionAttribute("always True if the LDAP service accepts all SSL certificates. This has been r" +
            "emoved in API version 36.0. In API versions less than 36.0 this field will always" +
            " return false. true 35.2 36.0")]
        public bool IsSslAcceptAll {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSslAcceptAllSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CustomTruststore")]
        [System.ComponentModel.DescriptionAttribute("34.0 Optional Custom Truststore for the LDAP HostName. Until it is removed the" +
            " certificate can still be set here, however this field will always be null on re" +
            "turn. This field is under accelerated deprecation and will be removed more quickl" +
            "y than the normal deprecation cycle. In order to manage LDAP certificates, please" +
            " instead use the Centralized SSL management API. always false")]
        public string CustomTruststore {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Realm")]
        [System.ComponentModel.DescriptionAttribute("always LDAP realm to use when looking up users. false")]
        public string Realm {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PagedSearchDisabled")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always True if paged search is disabled. true")]
        public bool PagedSearchDisabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PageSize")]
        [System.ComponentModel.DescriptionAttribute("always Size of the page. false")]
        public int PageSize {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PageSizeSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MaxResults")]
        [System.ComponentModel.DescriptionAttribute("always Maximum results returned. false")]
        public int MaxResults {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxResultsSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MaxUserGroups")]
        [System.ComponentModel.DescriptionAttribute("always Maximum results returned for user groups. false")]
        public int MaxUserGroups {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxUserGroupsSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SearchBase")]
        [System.ComponentModel.DescriptionAttribute("always LDAP search base. false")]
        public string SearchBase {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UserName")]
        [System.ComponentModel.DescriptionAttribute("always Username to use when logging in to LDAP, specified using LDAP attribut" +
            "e=value pairs (for example: cn=\"ldap-admin\", c=\"example\", dc=\"com\"). false")]
        public string UserName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Password")]
        [System.ComponentModel.DescriptionAttribute(@"always Password for the user identified by UserName. This value is never returned by GET. It is inspected on create and modify. On modify, the absence of this element indicates that the password should not be changed. false")]
        public string Password {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AuthenticationMechanism")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always Defines the authentication mechanism used by the LDAP service. true")]
        public string AuthenticationMechanism {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GroupSearchBase")]
        [System.ComponentModel.DescriptionAttribute("always LDAP group search base. false")]
        public string GroupSearchBase {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IsGroupSearchBaseEnabled")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always True if the group search base is enabled. true")]
        public bool IsGroupSearchBaseEnabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConnectorType")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always Defines the type of the LDAP service. true")]
        public string ConnectorType {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UserAttributes")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always Defines how LDAP attributes are used when importing a user. true")]
        public LdapUserAttributesType UserAttributes {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GroupAttributes")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always Defines how LDAP attributes are used when importing a group. true")]
        public LdapGroupAttributesType GroupAttributes {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UseExternalKerberos")]
        [System.ComponentModel.DescriptionAttribute("5.1 34.0 36.0 Set to true to use an external Kerberos service. &lt;em&gt; Kerbero" +
            "s support has been removed.&lt;/em&gt; false")]
        public bool UseExternalKerberos {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseExternalKerberosSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CustomUiButtonLabel")]
        [System.ComponentModel.DescriptionAttribute("always Custom label to use when displaying this LDAP configuration on the VC" +
            "D login pane. If null, a default label will be used. 38.1 false")]
        public string CustomUiButtonLabel {
            get;
            set;
        }
    }
}
