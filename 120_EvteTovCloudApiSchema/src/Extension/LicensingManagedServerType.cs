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
    [XmlType("LicensingManagedServerType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("ManagedServer", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("1.0 5.5 6.0 Captures a single set of metrics for a managed server for a given sample.")]
    public class LicensingManagedServerType {
        /// <remarks/>
        [XmlElement("VimObjectRef")]
        [Description("none Managed object reference of the server. true")]
        [Required(AllowEmptyStrings = true)]
        public VimObjectRefType VimObjectRef { get; set; }

        /// <remarks/>
        [XmlAttribute()]
        [Description("none Number of CPUs in the server. true")]
        [Required(AllowEmptyStrings = true)]
        public int cpu { get; set; }

        /// <remarks/>
        [XmlAttribute()]
        [Description("none Installed memory, in MB, in the server. true")]
        [Required(AllowEmptyStrings = true)]
        public int memoryInstalled { get; set; }
    }
}
