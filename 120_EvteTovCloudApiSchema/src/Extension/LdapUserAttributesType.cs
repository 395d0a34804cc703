namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "LdapUserAttributesType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 Defines how LDAP attributes are used when importing a user.")]
    public class LdapUserAttributesType : ResourceType {
        
        [System.Xml.Serialization.XmlElementAttribute("ObjectClass")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always LDAP objectClass of which imported users are members. For example, us" +
            "er or person true")]
        public string ObjectClass {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ObjectIdentifier")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always LDAP attribute to use as the unique identifier for a user. For exampl" +
            "e, objectGuid. true")]
        public string ObjectIdentifier {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UserName")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always LDAP attribute to use when looking up a user name to import. For examp" +
            "le, userPrincipalName or samAccountName. true")]
        public string UserName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Email")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always LDAP attribute to use for the user\'s email address. For example mail. " +
            "true")]
        public string Email {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FullName")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always LDAP attribute to use for the user\'s full name. For example displayNam" +
            "e. true")]
        public string FullName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GivenName")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always LDAP attribute to use for the user\'s given name. For example, givenName" +
            ". true")]
        public string GivenName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Surname")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always LDAP attribute to use for the user\'s surname. For example sn. true")]
        public string Surname {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Telephone")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always LDAP attribute to use for the user\'s telephone number. For example tele" +
            "phoneNumber. true")]
        public string Telephone {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GroupMembershipIdentifier")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always LDAP attribute that identifies a user as a member of a group. For exampl" +
            "e, dn. true")]
        public string GroupMembershipIdentifier {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GroupBackLinkIdentifier")]
        [System.ComponentModel.DescriptionAttribute("always LDAP attribute that returns the identifiers of all the groups of which the" +
            " user is a member. false")]
        public string GroupBackLinkIdentifier {
            get;
            set;
        }
    }
}
