namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "LdapGroupAttributesType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 Defines how a group is imported from LDAP.")]
    public class LdapGroupAttributesType : ResourceType {
        
        [System.Xml.Serialization.XmlElementAttribute("ObjectClass")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always LDAP objectClass of which imported groups are members. For example, g" +
            "roup. true")]
        public string ObjectClass {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ObjectIdentifier")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always LDAP attribute to use as the unique identifier for a group. For exampl" +
            "e, objectGuid. true")]
        public string ObjectIdentifier {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GroupName")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always LDAP attribute to use for the group name. For example, cn. true")]
        public string GroupName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Membership")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always LDAP attribute to use when getting the members of a group. For example," +
            " member. true")]
        public string Membership {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MembershipIdentifier")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always LDAP attribute that identifies a group as a member of another group." +
            " For example, dn. true")]
        public string MembershipIdentifier {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BackLinkIdentifier")]
        [System.ComponentModel.DescriptionAttribute("none LDAP group attribute used to identify a group member. false")]
        public string BackLinkIdentifier {
            get;
            set;
        }
    }
}
