using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("DefaultHardDiskAdapterTypeType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("Represents a virtual hard disk adapter type.")]
    public class DefaultHardDiskAdapterTypeType {
        
        [XmlAttributeAttribute("ref")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [DescriptionAttribute("none Reference to the \'id\' value of a HardDiskAdapter element in this document. true")]
        public string _ref {
            get;
            set;
        }
        
        [XmlTextAttribute()]
        public int Value {
            get;
            set;
        }
    }
}
