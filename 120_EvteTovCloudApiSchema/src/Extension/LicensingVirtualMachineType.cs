namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("LicensingVirtualMachineType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("VirtualMachine", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("1.0 5.5 6.0 Represents a single set of virtual machine metrics.")]
    public class LicensingVirtualMachineType {
        /// <remarks/>
        [XmlElement("VimObjectRef")]
        [Description("none Managed object reference of the virtual machine. true")]
        [Required(AllowEmptyStrings = true)]
        public VimObjectRefType VimObjectRef { get; set; }

        /// <remarks/>
        [XmlAttribute()]
        [Description("none Virtual machine CPUs use. true")]
        [Required(AllowEmptyStrings = true)]
        public int cpu { get; set; }

        /// <remarks/>
        [XmlAttribute()]
        [Description("none Virtual machine memory use. true")]
        [Required(AllowEmptyStrings = true)]
        public int memory { get; set; }
    }
}
