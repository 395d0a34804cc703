namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    
    
    /// <remarks>
    ///31.0 Contains custom claim keys for the /userinfo endpoint 31.0</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("31.0 Contains custom claim keys for the /userinfo endpoint 31.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OIDCAttributeMappingType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OIDCAttributeMapping", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class OIDCAttributeMappingType : ResourceType
    {
        
        /// <remarks>
        ///always
        ///
        ///The name of the OIDC attribute used to get the username from the IDP's userInfo</remarks>
        [System.Xml.Serialization.XmlElementAttribute("SubjectAttributeName")]
        [System.ComponentModel.DescriptionAttribute("always The name of the OIDC attribute used to get the username from the IDP\'s use" +
            "rInfo 31.0 false")]
        public string SubjectAttributeName {
            get;
            set;
        }
        
        /// <remarks>
        ///always
        ///
        ///The name of the OIDC attribute used to get the email from the IDP's userInfo</remarks>
        [System.Xml.Serialization.XmlElementAttribute("EmailAttributeName")]
        [System.ComponentModel.DescriptionAttribute("always The name of the OIDC attribute used to get the email from the IDP\'s userInfo" +
            " 31.0 false")]
        public string EmailAttributeName {
            get;
            set;
        }
        
        /// <remarks>
        ///always
        ///
        ///The name of the OIDC attribute used to get the full name from the IDP's userInfo. The full name attribute overrides the use of the firstName and lastName attributes.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("FullNameAttributeName")]
        [System.ComponentModel.DescriptionAttribute("always The name of the OIDC attribute used to get the full name from the IDP\'s use" +
            "rInfo. The full name attribute overrides the use of the firstName and lastName att" +
            "ributes. 31.0 false")]
        public string FullNameAttributeName {
            get;
            set;
        }
        
        /// <remarks>
        ///always
        ///
        ///The name of the OIDC attribute used to get the first name from the IDP's userInfo. This is only used if the Full Name key is not specified.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("FirstNameAttributeName")]
        [System.ComponentModel.DescriptionAttribute("always The name of the OIDC attribute used to get the first name from the IDP\'s use" +
            "rInfo. This is only used if the Full Name key is not specified. 31.0 false")]
        public string FirstNameAttributeName {
            get;
            set;
        }
        
        /// <remarks>
        ///always
        ///
        ///The name of the OIDC attribute used to get the last name from the IDP's userInfo. This is only used if the Full Name key is not specified.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("LastNameAttributeName")]
        [System.ComponentModel.DescriptionAttribute("always The name of the OIDC attribute used to get the last name from the IDP\'s user" +
            "Info. This is only used if the Full Name key is not specified. 31.0 false")]
        public string LastNameAttributeName {
            get;
            set;
        }
        
        /// <remarks>
        ///always
        ///
        ///The name of the OIDC attribute used to get the user's groups from the IDP's userInfo.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("GroupsAttributeName")]
        [System.ComponentModel.DescriptionAttribute("always The name of the OIDC attribute used to get the user\'s groups from the IDP\'s" +
            " userInfo. 31.0 false")]
        public string GroupsAttributeName {
            get;
            set;
        }
        
        /// <remarks>
        ///always
        ///
        ///The name of the OIDC attribute used to get the user's roles from the IDP's userInfo.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("RolesAttributeName")]
        [System.ComponentModel.DescriptionAttribute("always The name of the OIDC attribute used to get the user\'s roles from the IDP\'s u" +
            "serInfo. 31.0 false")]
        public string RolesAttributeName {
            get;
            set;
        }
    }
    
    
    /// <remarks>
    ///36.0 Result from reading the IDP's openId provider config endpoint 36.0</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("36.0 Result from reading the IDP\'s openId provider config endpoint 36.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OpenIdProviderConfigurationType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OpenIdProviderConfiguration", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class OpenIdProviderConfigurationType : ResourceType
    {
        
        /// <remarks>
        ///none
        ///
        ///OrgOauthSettings object configured using information from the IDP</remarks>
        [System.Xml.Serialization.XmlElementAttribute("OrgOAuthSettings")]
        [System.ComponentModel.DescriptionAttribute("none OrgOauthSettings object configured using information from the IDP 36.0 " +
            "false")]
        public OrgOAuthSettingsType OrgOAuthSettings {
            get;
            set;
        }
        
        /// <remarks>
        ///always
        ///
        ///Raw response from the IDP's provider config endpoint</remarks>
        [System.Xml.Serialization.XmlElementAttribute("ProviderConfigResponse")]
        [System.ComponentModel.DescriptionAttribute("always Raw response from the IDP\'s provider config endpoint false")]
        public string ProviderConfigResponse {
            get;
            set;
        }
    }
    
    
    /// <remarks>
    ///36.0 Information about the openId connect provider for creating initial org oauth settings 36.0</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("36.0 Information about the openId connect provider for creating initial org oauth " +
        "settings 36.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OpenIdProviderInfoType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OpenIdProviderInfo", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class OpenIdProviderInfoType : ResourceType
    {
        
        /// <remarks>
        ///always
        ///
        ///URL for the OAuth IDP well known openId connect configuration endpoint</remarks>
        [System.Xml.Serialization.XmlElementAttribute("OpenIdProviderConfigurationEndpoint")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always URL for the OAuth IDP well known openId connect configuration endpoin" +
            "t true")]
        public string OpenIdProviderConfigurationEndpoint {
            get;
            set;
        }
    }
}
