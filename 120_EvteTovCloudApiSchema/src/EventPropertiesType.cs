using System.CodeDom.Compiler;
using System.Diagnostics;
	
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("5.6 List of event-specific properties.")]
    public class EventPropertiesType {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<EventPropertiesTypeEventProperty> _eventProperty;
        [System.Xml.Serialization.XmlElementAttribute("EventProperty")]
        public System.Collections.ObjectModel.Collection<EventPropertiesTypeEventProperty> EventProperty {
            get {
                return this._eventProperty;
            }
            set {
                this._eventProperty = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool EventPropertySpecified {
            get { return ((this.EventProperty != null)
                        && (this.EventProperty.Count != 0)); }
        }
        
        public EventPropertiesType() {
            this._eventProperty = new System.Collections.ObjectModel.Collection<EventPropertiesTypeEventProperty>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5", AnonymousType=true)]
    public class EventPropertiesTypeEventProperty {
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("5.6 create true Property name.")]
        public string name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("value")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("5.6 create true Property value.")]
        public string value { get; set; }
    }
}
