namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ResourceClassActionType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlRootAttribute("ResourceClassAction", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("5.1 Defines the HTTP methods allowed on a URL pattern associated with an extension service resource class.")]
    public class ResourceClassActionType : EntityType {
        
        private string httpMethodField;
        
        private string urlPatternField;
        
        private AclRulesType aclRulesField;
        
    	[Description("none true HTTP method, one of: GET, PUT, POST, DELETE.")]
    	[System.Xml.Serialization.XmlElementAttribute("HttpMethod")]
        public string HttpMethod {
            get {
                return this.httpMethodField;
            }
            set {
                this.httpMethodField = value;
            }
        }
        
    	[Description("none true The relative URL of the resource as a named regular expression where (?&amp;ltid&amp;gt) matches the resource identifier. For example:&lt;br&gt; /backup/restore&lt;br&gt; /backup/restore/(?&amp;ltid&amp;gt[-,a-g,0-9]*)&lt;br&gt; Must be &lt;=1024 characters.")]
    	[System.Xml.Serialization.XmlElementAttribute("UrlPattern")]
        public string UrlPattern {
            get {
                return this.urlPatternField;
            }
            set {
                this.urlPatternField = value;
            }
        }
        
    	[Description("always false Container for values used to create ACL rules for an extension service resource class action.")]
    	[System.Xml.Serialization.XmlElementAttribute("AclRules")]
        public AclRulesType AclRules {
            get {
                return this.aclRulesField;
            }
            set {
                this.aclRulesField = value;
            }
        }
    }
}
