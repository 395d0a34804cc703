using System.CodeDom.Compiler;
using System.Diagnostics;
	
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlInclude(typeof(EntityLinkType))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("1.5 A reference to a vCloud entity.")]
    public class EntityReferenceType : VCloudExtensibleType {
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("none The object identifier, expressed in URN format. The value of this attribute uniquely identifies the object, persists for the life of the object, and is never reused. This context-free identifier can apply to any object in any system. true")]
        public string id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.Description("always The type of the the referenced object. false")]
        public string type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.Description("always The name of the referenced object. false")]
        public string name { get; set; }
    }
}
