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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ResourceClassesType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("5.1 A list of resource classes defined by an extension service.")]
    public class ResourceClassesType : VCloudExtensibleType {
        
        private System.Collections.ObjectModel.Collection<ResourceClassType> resourceClassField;
        
        public ResourceClassesType() {
            this.resourceClassField = new System.Collections.ObjectModel.Collection<ResourceClassType>();
        }
        
    	[Description("none Represents a resource class defined by an extension service. false")]
    	[System.Xml.Serialization.XmlElementAttribute("ResourceClass")]
        public System.Collections.ObjectModel.Collection<ResourceClassType> ResourceClass {
            get {
                return this.resourceClassField;
            }
            set {
                this.resourceClassField = value;
            }
        }
        
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResourceClassSpecified {
            get {
                return ((this.resourceClassField != null) 
                        && (0 != this.resourceClassField.Count));
            }
        }
    }
}
