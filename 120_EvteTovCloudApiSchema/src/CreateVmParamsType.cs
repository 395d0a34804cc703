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
    [XmlTypeAttribute("CreateVmParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("CreateVmParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("CREATE_BLANK_VM Represents VM creation parameters.")]
    public class CreateVmParamsType : ParamsType {
        
        [XmlElementAttribute("CreateVm")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [DescriptionAttribute("none Read-only information about the Vm to create. This information appears in the Task returned by a createVm request. false")]
        public VmType CreateVm {
            get;
            set;
        }

        [XmlElementAttribute("Media")]
        [DescriptionAttribute("none Reference to the media object to insert in the new VM. false")]
        public ReferenceType Media {
            get;
            set;
        }
        
        [XmlAttributeAttribute("powerOn")]
        [DescriptionAttribute("none True if the VM should be powered-on after creation. Defaults to false. false")]
        public bool powerOn {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool powerOnSpecified {
            get;
            set;
        }
    }
}
