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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ResourceClassActionsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("5.1 A list of extension service resource class actions.")]
    public class ResourceClassActionsType : VCloudExtensibleType {
        
        private System.Collections.ObjectModel.Collection<ResourceClassActionType> resourceClassActionField;
        
        public ResourceClassActionsType() {
            this.resourceClassActionField = new System.Collections.ObjectModel.Collection<ResourceClassActionType>();
        }
        
    	[Description("always Represents an extension service resource class action. false")]
    	[System.Xml.Serialization.XmlElementAttribute("ResourceClassAction")]
        public System.Collections.ObjectModel.Collection<ResourceClassActionType> ResourceClassAction {
            get {
                return this.resourceClassActionField;
            }
            set {
                this.resourceClassActionField = value;
            }
        }
        
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResourceClassActionSpecified {
            get {
                return ((this.resourceClassActionField != null) 
                        && (0 != this.resourceClassActionField.Count));
            }
        }
    }
}
