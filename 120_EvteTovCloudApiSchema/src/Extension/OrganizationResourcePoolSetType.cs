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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="OrganizationResourcePoolSetType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlRootAttribute("OrganizationResourcePoolSet", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("1.5 Represents a set of resource pools that back an organization vDC.")]
    public class OrganizationResourcePoolSetType : ResourceType {
        
        private System.Collections.ObjectModel.Collection<VimObjectRefType> resourcePoolVimObjectRefField;
        
        public OrganizationResourcePoolSetType() {
            this.resourcePoolVimObjectRefField = new System.Collections.ObjectModel.Collection<VimObjectRefType>();
        }
        
    	[Description("none Vim object reference to an organization resource pool. false")]
    	[System.Xml.Serialization.XmlElementAttribute("ResourcePoolVimObjectRef")]
        public System.Collections.ObjectModel.Collection<VimObjectRefType> ResourcePoolVimObjectRef {
            get {
                return this.resourcePoolVimObjectRefField;
            }
            set {
                this.resourcePoolVimObjectRefField = value;
            }
        }
        
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResourcePoolVimObjectRefSpecified {
            get {
                return ((this.resourcePoolVimObjectRefField != null) 
                        && (0 != this.resourcePoolVimObjectRefField.Count));
            }
        }
    }
}
