using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("CustomOrgLdapSettingsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Represents connection details for an organization\'s LDAP service.")]
    public class CustomOrgLdapSettingsType : VCloudExtensibleType {
        
        [XmlElementAttribute("HostName")]
        [DescriptionAttribute("always Hostname of the LDAP server. false")]
        public string HostName {
            get;
            set;
        }
        
        [XmlElementAttribute("Port")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [DescriptionAttribute("always Port at which to connect to the LDAP service. true")]
        public int Port {
            get;
            set;
        }
        
        [XmlElementAttribute("IsSsl")]
        [DescriptionAttribute("always True if the LDAP service requires an SSL connection. false")]
        public bool IsSsl {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool IsSslSpecified {
            get;
            set;
        }
        
        [XmlElementAttribute("IsSslAcceptAll")]
        [DescriptionAttribute("always True if the LDAP service accepts all SSL certificates. This has been removed in API version 36.0. In API versions less than 36.0 this field will always return false. 36.0 false")]
        public bool IsSslAcceptAll {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool IsSslAcceptAllSpecified {
            get;
            set;
        }

        [XmlElementAttribute("CustomTruststore")]
        [DescriptionAttribute("34.0 Optional Custom Truststore for the LDAP HostName. Until it is removed the certificate can still be set here, however this field will always be null on return. This field is under accelerated deprecation and will be removed more quickly than the normal deprecation cycle. In order to manage LDAP certificates, please instead use the Centralized SSL management API. always false")]
        public string CustomTruststore {
            get;
            set;
        }

        [XmlElementAttribute("Realm")]
        [DescriptionAttribute("always LDAP realm to use when looking up users. false")]
        public string Realm {
            get;
            set;
        }
        
        [XmlElementAttribute("SearchBase")]
        [DescriptionAttribute("always LDAP search base. false")]
        public string SearchBase {
            get;
            set;
        }
        
        [XmlElementAttribute("UserName")]
        [DescriptionAttribute("always Username to use when logging in to LDAP, specified using LDAP attribute=value pairs (for example: cn=\"ldap-admin\", c=\"example\", dc=\"com\"). false")]
        public string UserName {
            get;
            set;
        }
        
        [XmlElementAttribute("Password")]
        [DescriptionAttribute("always Password for the user identified by UserName. This value is never returned by GET. It is inspected on create and modify. On modify, the absence of this element indicates that the password should not be changed. false")]
        public string Password {
            get;
            set;
        }
        
        [XmlElementAttribute("AuthenticationMechanism")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [DescriptionAttribute("always One of:&lt;br&gt; &lt;b&gt;SIMPLE&lt;/b&gt; (Simple authentication as specified in RFC 2251 and RFC 2829.)&lt;br&gt; &lt;b&gt;MD5DIGEST&lt;/b&gt; (Digest MD5 authentication as specified in RFC 2831.) &lt;br&gt; &lt;b&gt;NTLM&lt;/b&gt; (Windows NTLM authentication.)&lt;br&gt; Kerberos support has been removed.&lt;/b&gt; true")]
        public string AuthenticationMechanism {
            get;
            set;
        }

        [XmlElementAttribute("GroupSearchBase")]
        [DescriptionAttribute("always LDAP group search base. false")]
        public string GroupSearchBase {
            get;
            set;
        }
        
        [XmlElementAttribute("IsGroupSearchBaseEnabled")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [DescriptionAttribute("always True if the group search base is enabled. true")]
        public bool IsGroupSearchBaseEnabled {
            get;
            set;
        }
        
        [XmlElementAttribute("ConnectorType")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [DescriptionAttribute("always Defines LDAP service implementation type. One of:&lt;br&gt; &lt;b&gt;ACTIVE_DIRECTORY&lt;/b&gt; (LDAP service provided by Microsoft Active Directory.)&lt;br&gt; &lt;b&gt;OPEN_LDAP&lt;/b&gt; (LDAP service provided by Open LDAP). true")]
        public string ConnectorType {
            get;
            set;
        }
        
        [XmlElementAttribute("UserAttributes")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [DescriptionAttribute("always Defines how LDAP attributes are used when importing a user. true")]
        public OrgLdapUserAttributesType UserAttributes {
            get;
            set;
        }
        
        [XmlElementAttribute("GroupAttributes")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [DescriptionAttribute("always Defines how LDAP attributes are used when importing a group. true")]
        public OrgLdapGroupAttributesType GroupAttributes {
            get;
            set;
        }

        [XmlElementAttribute("UseExternalKerberos")]
        [DescriptionAttribute("34.0 36.0 always Set to true to use an external Kerberos service. &lt;em&gt; Kerberos support has been removed.&lt;/em&gt; false")]
        public bool UseExternalKerberos {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool UseExternalKerberosSpecified {
            get;
            set;
        }

        [XmlElementAttribute("CustomUiButtonLabel")]
        [DescriptionAttribute("always Custom label to use when displaying this LDAP configuration on the VCD login pane. If null, a default label will be used. 38.1 false")]
        public string CustomUiButtonLabel {
            get;
            set;
        }
    }
}
