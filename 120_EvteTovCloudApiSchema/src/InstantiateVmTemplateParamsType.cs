using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/v1.5", TypeName = "InstantiateVmTemplateParamsType")]
    [XmlRoot("InstantiateVmTemplateParams", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("INSTANTIATE_VM_TEMPLATE " +
        "Represents VM template instantiation parameters.")]
    public class InstantiateVmTemplateParamsType : ParamsType {
        /// <remarks/>
        [XmlElement("SourcedVmTemplateItem")]
        [Description("INSTANTIATE_VM_TEMPLATE " +
            "always " +
            "Represents virtual machine instantiation parameters. " +
            "false")]
        public SourcedVmTemplateParamsType SourcedVmTemplateItem {
            get; set;
        }

        /// <remarks/>
        [XmlElement("AllEULAsAccepted")]
        [Description("always " +
            "True confirms acceptance of all EULAs in a vApp template. Instantiation fails if " +
            "this element is missing, empty, or set to false and one or more EulaSection elements " +
            "are present. " +
            "false")]
        public bool AllEULAsAccepted {
            get; set;
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool AllEULAsAcceptedSpecified {
            get; set;
        }

        /// <remarks/>
        [XmlElement("ComputePolicy")]
        [Description("VM_SIZING_POLICY " +
            "always " +
            "A reference to a vdc compute policy. This contains VM's actual vdc compute policy " +
            "reference and also optionally an add-on policy which always defines VM's sizing. " +
            "false")]
        public ComputePolicyType ComputePolicy {
            get; set;
        }

        /// <remarks/>
        [XmlAttribute("powerOn")]
        [Description("always " +
            "True if the VM should be powered-on at instantiation. Defaults to false. " +
            "false")]
        public bool powerOn {
            get; set;
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool powerOnSpecified {
            get; set;
        }
    }
}
