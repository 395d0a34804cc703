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
    [XmlType(Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("5.1 Represents a stranded item for VIM object.")]
    public class StrandedItemVimObjectType {
        
        [XmlElement("ErrorMessage")]
        [Description("none The reason for why the item failed on deletion. false")]
        public string ErrorMessage {
            get;
            set;
        }
        
        [Required(AllowEmptyStrings=true)]
        [XmlElement("VimObjectRef")]
        [Description("none Vim object reference to a resource pool to which the virtual machine will be migrated. This parameter is optional. If it is not provided, the system will automatically choose a target resource pool and migrate the VMs to it. true")]
        public VimObjectRefType VimObjectRef {
            get;
            set;
        }
        
        [Required(AllowEmptyStrings=true)]
        [XmlAttribute("name")]
        [Description("always Contains the name of the VIM object. true")]
        public string name {
            get;
            set;
        }
        
        public StrandedItemVimObjectType() {
        }
    }
}
