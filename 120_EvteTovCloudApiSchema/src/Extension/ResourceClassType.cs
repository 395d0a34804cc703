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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ResourceClassType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlRootAttribute("ResourceClass", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("5.1 Represents a resource class defined by an external service.")]
    public class ResourceClassType : EntityType {
        
        private string mimeTypeField;
        
        private string urlTemplateField;
        
        private string nidField;
        
        private string urnPatternField;
        
        private ServiceResourcesType serviceResourcesField;
        
        private ResourceClassActionsType resourceClassActionsField;
        
    	[Description("none false The MIME type for extension service resources of this resource class. Must be &lt;=128 characters.")]
    	[System.Xml.Serialization.XmlElementAttribute("MimeType")]
        public string MimeType {
            get {
                return this.mimeTypeField;
            }
            set {
                this.mimeTypeField = value;
            }
        }
        
    	[Description("none false A template for constructing the href attribute value for resources of this class. Can be any URI, and can include the variables {baseUri} and {resourceId}. When constructing the href value, vCloud Director replaces {baseUri} with the vCloud Director REST API base URL, and replaces {resourceId} the UUID portion of the resource id. Must be &lt;=1024 characters.")]
    	[System.Xml.Serialization.XmlElementAttribute("UrlTemplate")]
        public string UrlTemplate {
            get {
                return this.urlTemplateField;
            }
            set {
                this.urlTemplateField = value;
            }
        }
        
    	[Description("none false The Namespace Identifier for resources of this type, as specified in RFC2141. Must be &lt;=255 characters.")]
    	[System.Xml.Serialization.XmlElementAttribute("Nid")]
        public string Nid {
            get {
                return this.nidField;
            }
            set {
                this.nidField = value;
            }
        }
        
    	[Description("none false The Namespace Specific String for resources of this type, as specified in RFC2141. Can be a string or a named regular expression, where (?&amp;ltid&amp;gt) matches the resource identifier. Must be &lt;=255 characters.")]
    	[System.Xml.Serialization.XmlElementAttribute("UrnPattern")]
        public string UrnPattern {
            get {
                return this.urnPatternField;
            }
            set {
                this.urnPatternField = value;
            }
        }
        
    	[Description("always false Container for values used to create service resources defined by this extension service.")]
    	[System.Xml.Serialization.XmlElementAttribute("ServiceResources")]
        public ServiceResourcesType ServiceResources {
            get {
                return this.serviceResourcesField;
            }
            set {
                this.serviceResourcesField = value;
            }
        }
        
    	[Description("always false Container for values used to create resource class actions defined for this resource class.")]
    	[System.Xml.Serialization.XmlElementAttribute("ResourceClassActions")]
        public ResourceClassActionsType ResourceClassActions {
            get {
                return this.resourceClassActionsField;
            }
            set {
                this.resourceClassActionsField = value;
            }
        }
    }
}
