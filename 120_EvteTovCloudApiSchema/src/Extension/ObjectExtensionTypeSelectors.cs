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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectExtensionTypeSelectors", AnonymousType=true, Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    public class ObjectExtensionTypeSelectors {
        
        private System.Collections.ObjectModel.Collection<ObjectExtensionTypeSelectorsSelector> selectorField;
        
        public ObjectExtensionTypeSelectors() {
            this.selectorField = new System.Collections.ObjectModel.Collection<ObjectExtensionTypeSelectorsSelector>();
        }
        
    	[RequiredAttribute(AllowEmptyStrings=true)]
    	[System.Xml.Serialization.XmlElementAttribute("Selector")]
        public System.Collections.ObjectModel.Collection<ObjectExtensionTypeSelectorsSelector> Selector {
            get {
                return this.selectorField;
            }
            set {
                this.selectorField = value;
            }
        }
    }
}
