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
    [XmlRootAttribute("Event", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("5.1 Parameters for creating an event.")]
    public class EventType : VCloudExtensibleType {
        [System.Xml.Serialization.XmlElementAttribute("Owner")]
        [System.ComponentModel.Description("5.1 create false A reference to the owner of the event.")]
        public ReferenceType Owner { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("User")]
        [System.ComponentModel.Description("5.1 create true A reference to the user for which the event was created.")]
        public ReferenceType User { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.ObjectModel.Collection<EventPropertiesTypeEventProperty> _eventProperties;
        [System.Xml.Serialization.XmlArrayAttribute("EventProperties")]
        [System.Xml.Serialization.XmlArrayItemAttribute("EventProperty", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.Description("5.6 create false List of event-specific properties.")]
        public System.Collections.ObjectModel.Collection<EventPropertiesTypeEventProperty> EventProperties {
            get {
                return this._eventProperties;
            }
            set {
                this._eventProperties = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool EventPropertiesSpecified {
            get { return ((this.EventProperties != null)
                        && (this.EventProperties.Count != 0)); }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.Description("5.1 create true A string identifying the type of the event. Length must be between 1 and 128 characters. Cannot start with com/evteto/vcloud.")]
        public string type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("serviceNamespace")]
        [System.ComponentModel.Description("5.1 create true Identifier of the external service that posted the event. Length must be between 1 and 128 characters. Cannot start with com.evteto.vcloud.")]
        public string serviceNamespace { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("success")]
        [System.ComponentModel.Description("5.1 create true True if the event represents a successful operation.")]
        public bool success { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool successSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("typeFull")]
        [System.ComponentModel.Description("5.1 create false A message describing the event. Length must be between 0 and 2000 characters.")]
        public string typeFull { get; set; }
        
        public EventType() {
            this._eventProperties = new System.Collections.ObjectModel.Collection<EventPropertiesTypeEventProperty>();
        }
    }
}
