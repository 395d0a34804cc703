namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using EvteTo.vCloud.Api.Schema;


    /// <summary>
    /// 31.0 Contains the names of the SAML attributes that are used to populate the user profiles.  31.0
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SamlAttributeMappingType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SamlAttributeMapping", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("31.0 Contains the names of the SAML attributes that are used to populate the user profiles. 31.0" +
        "")]
    public class SamlAttributeMappingType : ResourceType {
        
        /// <summary>
        /// always
        ///The name of the SAML attribute that returns the email address of the user.  31.0
        ///false</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("always The name of the SAML attribute that returns the email address of the user. 31.0 f" +
            "alse")]
        public string EmailAttributeName {
            get;
            set;
        }
        
        /// <summary>
        /// always
        ///The name of the SAML attribute that returns the user name.  31.0
        ///false</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("always The name of the SAML attribute that returns the user name. 31.0 false")]
        public string UserNameAttributeName {
            get;
            set;
        }
        
        /// <summary>
        /// always
        ///The name of the SAML attribute that returns the first name of the user.  31.0
        ///false</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("always The name of the SAML attribute that returns the first name of the user. 31.0 fal" +
            "se")]
        public string FirstNameAttributeName {
            get;
            set;
        }
        
        /// <summary>
        /// always
        ///The name of the SAML attribute that returns the surname of the user.  31.0
        ///false</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("always The name of the SAML attribute that returns the surname of the user. 31.0 false" +
            "")]
        public string SurnameAttributeName {
            get;
            set;
        }
        
        /// <summary>
        /// always
        ///The name of the SAML attribute that returns the full name of the user.  31.0
        ///false</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("always The name of the SAML attribute that returns the full name of the user. 31.0 fals" +
            "e")]
        public string FullNameAttributeName {
            get;
            set;
        }
        
        /// <summary>
        /// always
        ///The name of the SAML attribute that returns the identifiers of all the groups of which the user is a member.  31.0
        ///false</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("always The name of the SAML attribute that returns the identifiers of all the groups of" +
            " which the user is a member. 31.0 false")]
        public string GroupAttributeName {
            get;
            set;
        }
        
        /// <summary>
        /// always
        ///The name of the SAML attribute that returns the identifiers of all roles of the user.  31.0
        ///false</summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [System.ComponentModel.DescriptionAttribute("always The name of the SAML attribute that returns the identifiers of all roles of the u" +
            "ser. 31.0 false")]
        public string RoleAttributeName {
            get;
            set;
        }
    }
}
