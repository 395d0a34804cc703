namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System;
    using System.ComponentModel.DataAnnotations;

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Represents a local or imported user.")]
    [XmlRootAttribute("User", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class UserType : EntityType {
        
        [XmlElementAttribute("FullName")]
        [DescriptionAttribute("always Full name of the user. false")]
        public string FullName { get; set; }
        
        [XmlElementAttribute("EmailAddress")]
        [DescriptionAttribute("always Email address of the user. false")]
        public string EmailAddress { get; set; }
        
        [XmlElementAttribute("Telephone")]
        [DescriptionAttribute("always Telephone number of the user. false")]
        public string Telephone { get; set; }
        
        [XmlElementAttribute("IsEnabled")]
        [DescriptionAttribute("always True if the user is enabled and can log in. false")]
        public bool IsEnabled { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool IsEnabledSpecified { get; set; }
        
        [XmlElementAttribute("IsLocked")]
        [DescriptionAttribute("always True if the user account has been locked due to too many invalid login attempts. A locked user account can be re-enabled by updating the user with this flag set to false. Only the system can set the value to true. false")]
        public bool IsLocked { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool IsLockedSpecified { get; set; }
        
        [XmlElementAttribute("IM")]
        [DescriptionAttribute("always User's instant messaging address. false")]
        public string IM { get; set; }
        
        [XmlElementAttribute("NameInSource")]
        [DescriptionAttribute("none User name as retrieved from, and in the encoding used by, the specified identity provider. false")]
        public string NameInSource { get; set; }
        
        [XmlElementAttribute("IsExternal")]
        [DescriptionAttribute("always On creation, specifies whether this user should be imported from the organization's LDAP service or created locally. Ignored if ProviderType is SAML or OAUTH. On retrieval, indicates whether the user is local or imported. false")]
        public bool IsExternal { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool IsExternalSpecified { get; set; }
        
        [XmlElementAttribute("ProviderType")]
        [DescriptionAttribute("5.1 always Identity provider type for this user. One of:&lt;br&gt; &lt;b&gt;INTEGRATED&lt;/b&gt; (The user is created locally or imported from LDAP.)&lt;br&gt; &lt;b&gt;SAML&lt;/b&gt; (The user is imported from a SAML identity provider.)&lt;br&gt; &lt;b&gt;OAUTH&lt;/b&gt; (The user is imported from an OAUTH identity provider.)&lt;br&gt; If missing or empty the default value is &lt;b&gt;INTEGRATED&lt;/b&gt;. false")]
        public string ProviderType { get; set; }
        
        [XmlElementAttribute("IsGroupRole")]
        [DescriptionAttribute("always True if this user has a group role. false")]
        public bool IsGroupRole { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool IsGroupRoleSpecified { get; set; }
        
        [XmlElementAttribute("StoredVmQuota")]
        [DescriptionAttribute("1.0 always Quota of vApps that this user can store. A value of 0 specifies an unlimited quota. 35.0 37.0 false")]
        public int StoredVmQuota { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool StoredVmQuotaSpecified { get; set; }
        
        [XmlElementAttribute("DeployedVmQuota")]
        [DescriptionAttribute("1.0 always Quota of vApps that this user can deploy concurrently. A value of 0 specifies an unlimited quota. 35.0 37.0 false")]
        public int DeployedVmQuota { get; set; }
        
        [XmlIgnoreAttribute()]
        public bool DeployedVmQuotaSpecified { get; set; }
        
        [XmlElementAttribute("Role")]
        [DescriptionAttribute("always A reference to the user's role. When you are creating a User, the request body must contain exactly one Role element. If the Role element is empty when retrieved,the user inherits a role from the group. false")]
        public ReferenceType Role { get; set; }
        
        [XmlElementAttribute("Password")]
        [DescriptionAttribute("always The user's password. This value is never returned by GET. It is inspected on create and modify. On modify, the absence of this element indicates that the password should not be changed. false")]
        public string Password { get; set; }
        
        [XmlElementAttribute("GroupReferences")]
        [DescriptionAttribute("none Container for references to groups of which this user is a member. false")]
        public GroupsListType GroupReferences { get; set; }
    }
}
