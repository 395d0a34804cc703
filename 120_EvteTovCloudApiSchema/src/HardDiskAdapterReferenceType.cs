namespace EvteTo.vCloud.Api.Schema {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description(@"DYNAMIC_HW_VERSION_SUPPORT The reference to a HardDiskAdapter element.")]
    public class HardDiskAdapterReferenceType {
        [System.Xml.Serialization.XmlAttributeAttribute("ref")]
        [Required(AllowEmptyStrings=true)]
        [Description(@"none Reference to the 'id' value of a HardDiskAdapter element in this document. true")]
        public string _ref {
            get; set;
        }
    }
}
