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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectExtensionsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlRootAttribute("ObjectExtensions", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("OBJECT_EXTENSIBILITY 39.0 The collection of registered object extensions.")]
    public class ObjectExtensionsType : ResourceType {
        
        private System.Collections.ObjectModel.Collection<ObjectExtensionType> objectExtensionField;
        
        public ObjectExtensionsType() {
            this.objectExtensionField = new System.Collections.ObjectModel.Collection<ObjectExtensionType>();
        }
        
    	[Description("always Represents a registered object extension. true")]
    	[System.Xml.Serialization.XmlElementAttribute("ObjectExtension")]
        public System.Collections.ObjectModel.Collection<ObjectExtensionType> ObjectExtension {
            get {
                return this.objectExtensionField;
            }
            set {
                this.objectExtensionField = value;
            }
        }
        
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObjectExtensionSpecified {
            get {
                return ((this.objectExtensionField != null) 
                        && (0 != this.objectExtensionField.Count));
            }
        }
    }
}
