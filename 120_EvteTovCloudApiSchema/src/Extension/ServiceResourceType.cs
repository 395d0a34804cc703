namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlRoot("ServiceResource", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("5.1 Represents an instance of resource class defined by an extension service.")]
    public class ServiceResourceType : EntityType {
        
        [XmlElement("Org")]
        [Description("none true Organization that this extension service resource belongs to.")]
        public ReferenceType Org {
            get;
            set;
        }
        
        [XmlElement("ExternalObjectId")]
        [Description("none true Object identifier for this extension service resource. Must be &lt;=255 characters.")]
        public string ExternalObjectId {
            get;
            set;
        }
        
        public ServiceResourceType() : 
                base() {
        }
    }
}
