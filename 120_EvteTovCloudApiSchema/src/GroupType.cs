namespace EvteTo.vCloud.Api.Schema {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Group", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description(@"0.9 Represents a group in this organization.")]
    public class GroupType : EntityType {
        [System.Xml.Serialization.XmlElementAttribute("NameInSource")]
        [Description(@"always Group name as retrieved from, and in the encoding used by, the specified identity provider. false")]
        public string NameInSource {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UsersList")]
        [Description(@"none Container for references to users in the group. false")]
        public UsersListType UsersList {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProviderType")]
        [Description(@"5.1 always Identity provider type for this group. One of:&lt;br&gt; &lt;b&gt;INTEGRATED&lt;/b&gt; (The group is imported from LDAP.)&lt;br&gt; &lt;b&gt;SAML&lt;/b&gt; (The group is imported from a SAML identity provider.)&lt;br&gt; &lt;b&gt;OAUTH&lt;/b&gt; (The group is imported from an OAUTH identity provider.)&lt;br&gt; If missing or empty the default value is &lt;b&gt;INTEGRATED&lt;/b&gt;. false")]
        public string ProviderType {
            get; set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Role")]
        [Description(@"always The default role for users in this group. false")]
        public ReferenceType Role {
            get; set;
        }
    }
}
