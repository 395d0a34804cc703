namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultAdminUserRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.evteto.com/vcloud/v1.5", ElementName="AdminUserRecord")]
    [System.ComponentModel.DescriptionAttribute("1.5 Type for a single adminUser query result in records format. 1.5 always A si" +
        "ngle adminUser query result in records format.")]
    public class QueryResultAdminUserRecordType : QueryResultRecordType {
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DescriptionAttribute("1.5 none The name of this user.")]
        public string name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("org")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Organization reference or id")]
        public string org {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("fullName")]
        [System.ComponentModel.DescriptionAttribute("1.5 none The full name of this user.")]
        public string fullName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("isEnabled")]
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is enabled")]
        public bool isEnabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfDeployedVMs")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Number of deployed VMs")]
        public int numberOfDeployedVMs {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDeployedVMsSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("deployedVMQuota")]
        [System.ComponentModel.DescriptionAttribute("1.5 35.0 37.0 none Running VMs Quota")]
        public int deployedVMQuota {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deployedVMQuotaSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfStoredVMs")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Number of stored VMs")]
        public int numberOfStoredVMs {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfStoredVMsSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("storedVMQuota")]
        [System.ComponentModel.DescriptionAttribute("1.5 35.0 37.0 none Stored VM Quota")]
        public int storedVMQuota {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storedVMQuotaSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("isLdapUser")]
        [System.ComponentModel.DescriptionAttribute("1.5 35.0 none If the identity provider type is INTEGRATED, shows whether the us" +
            "er was imported from LDAP")]
        public bool isLdapUser {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isLdapUserSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("isExternal")]
        [System.ComponentModel.DescriptionAttribute("35.0 none On creation, specifies whether this user should be imported from th" +
            "e organization\'s LDAP service or created locally. Ignored if ProviderType is SAML" +
            " or OAUTH. On retrieval, indicates whether the user is local or imported.")]
        public bool isExternal {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isExternalSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("deployedVMQuotaRank")]
        [System.ComponentModel.DescriptionAttribute("1.5 35.0 none Deployed VM quota rank")]
        public int deployedVMQuotaRank {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deployedVMQuotaRankSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("storedVMQuotaRank")]
        [System.ComponentModel.DescriptionAttribute("1.5 35.0 none Stored VM Quota rank")]
        public int storedVMQuotaRank {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storedVMQuotaRankSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("identityProviderType")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Shows the identity provider type of the user")]
        public string identityProviderType {
            get;
            set;
        }
    }

}
