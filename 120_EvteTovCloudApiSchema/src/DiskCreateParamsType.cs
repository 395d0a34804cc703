namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// Parameters for creating or updating an independent disk.
    /// </summary>
    [Serializable]
    [Description("5.1 Parameters for creating or updating an independent disk.")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlType("DiskCreateParamsType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("DiskCreateParams", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class DiskCreateParamsType : VCloudExtensibleType
    {
        /// <summary>
        /// Gets or sets the Disk property of the object.
        /// Parameters for creating or updating an independent disk.
        /// </summary>
        [Description("always Parameters for creating or updating an independent disk. true")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [XmlElement("Disk")]
        public DiskType Disk { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="ReferenceType"/> of the Locality property of the object.
        /// If you supply a reference to a virtual machine, the system will use that information to attempt to
        /// optimize access to this disk from that virtual machine. See <a
        /// href="http://kb.evteto.com/kb/2105352">KB 2105352</a>.
        /// </summary>
        [Description("always If you supply a reference to a virtual machine, the system will use that information to attempt to optimize access to this disk from that virtual machine. See &lt;a href=\"http://kb.evteto.com/kb/2105352\"&gt;KB 2105352&lt;/a&gt;. false")]
        [XmlElement("Locality")]
        public ReferenceType Locality { get; set; }
    }
}
