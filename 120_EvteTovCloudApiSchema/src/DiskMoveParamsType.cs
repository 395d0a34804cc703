namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// Parameters for moving a named disk to a different Org VDC.
    /// </summary>
    [Serializable]
    [Description("DISK_MIGRATION Parameters for moving a named disk to a different Org VDC.")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlType("DiskMoveParamsType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("DiskMoveParams", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class DiskMoveParamsType : VCloudExtensibleType
    {
        /// <summary>
        /// Gets or sets the <see cref="ReferenceType"/> of the Vdc property of the object.
        /// A reference to the destination Org VDC.
        /// </summary>
        [Description("DISK_MIGRATION always A reference to the destination Org VDC. true")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [XmlElement("Vdc")]
        public ReferenceType Vdc { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="ReferenceType"/> of the StoragePolicy property of the object.
        /// A reference to the storage policy that will be used for the disk in the destination Org VDC. If
        /// unset, the default storage policy of the destination Org VDC will be used.
        /// </summary>
        [Description("DISK_MIGRATION always A reference to the storage policy that will be used for the disk in the destination Org VDC. If unset, the default storage policy of the destination Org VDC will be used. false")]
        [XmlElement("StoragePolicy")]
        public ReferenceType StoragePolicy { get; set; }

        /// <summary>
        /// Gets or sets the Iops property of the object.
        /// The IOPS that should be set on the disk. If unset, the default disk IOPS value of the storage policy
        /// will be used.
        /// </summary>
        [Description("DISK_MIGRATION always The IOPS that should be set on the disk. If unset, the default disk IOPS value of the storage policy will be used. false")]
        [XmlElement("Iops")]
        public long Iops { get; set; }

        [XmlIgnore]
        public bool IopsSpecified { get; set; }
    }
}
