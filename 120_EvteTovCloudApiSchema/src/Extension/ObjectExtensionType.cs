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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectExtensionType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlRootAttribute("ObjectExtension", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("OBJECT_EXTENSIBILITY 39.0 Represents a registered object extension.")]
    public class ObjectExtensionType : IdentifiableResourceType {
        
        private string namespaceField;
        
        private bool enabledField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool enabledFieldSpecified;
        
        private string exchangeField;
        
        private string contentTypeField;
        
        private string vendorField;
        
        private System.Collections.ObjectModel.Collection<ObjectExtensionTypeSelectorsSelector> selectorsField;
        
        public ObjectExtensionType() {
            this.selectorsField = new System.Collections.ObjectModel.Collection<ObjectExtensionTypeSelectorsSelector>();
        }
        
    	[Description("always true Extension service namespace. Must be unique among all registered services. true")]
    	[System.Xml.Serialization.XmlElementAttribute("Namespace")]
        public string Namespace {
            get {
                return this.namespaceField;
            }
            set {
                this.namespaceField = value;
            }
        }
        
    	[Description("always true True if this extension service is enabled. true")]
    	[System.Xml.Serialization.XmlElementAttribute("Enabled")]
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
    	[Description("always true AMQP exchange that messages for this extension service are published to. true")]
    	[System.Xml.Serialization.XmlElementAttribute("Exchange")]
        public string Exchange {
            get {
                return this.exchangeField;
            }
            set {
                this.exchangeField = value;
            }
        }
        
    	[Description("always false AMQP message body content type used. Supported values are: XML JSON Defaults to XML if none is specified. true")]
    	[System.Xml.Serialization.XmlElementAttribute("ContentType")]
        public string ContentType {
            get {
                return this.contentTypeField;
            }
            set {
                this.contentTypeField = value;
            }
        }
        
    	[Description("always true Extension service vendor name. true")]
    	[System.Xml.Serialization.XmlElementAttribute("Vendor")]
        public string Vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
    	[Description("always true A list of selector URNs associated with this Object Extension. Currently supported selectors are: &lt;br&gt;urn:selector:providerVdc &lt;br&gt;urn:selector:organizationVdc &lt;br&gt;urn:selector:organization &lt;br&gt;urn:selector:catalog true")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Selector", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    	[System.Xml.Serialization.XmlArrayAttribute("Selectors", IsNullable=true)]
        public System.Collections.ObjectModel.Collection<ObjectExtensionTypeSelectorsSelector> Selectors {
            get {
                return this.selectorsField;
            }
            set {
                this.selectorsField = value;
            }
        }
        
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SelectorsSpecified {
            get {
                return ((this.selectorsField != null) 
                        && (0 != this.selectorsField.Count));
            }
        }
    }
}
