namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// A description of a virtual disk of a VM.
    /// </summary>
    [Serializable]
    [Description("CREATE_BLANK_VM A description of a virtual disk of a VM.")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlType("DiskSettingsType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class DiskSettingsType : VCloudExtensibleType
    {
        /// <summary>
        /// Gets or sets the DiskId property of the object.
        /// Specifies a unique identifier for this disk in the scope of the corresponding VM. This element is
        /// optional when creating a VM, but if it is provided it should be unique. This element is mandatory
        /// when updating an existing disk.
        /// </summary>
        [Description("always Specifies a unique identifier for this disk in the scope of the corresponding VM. This element is optional when creating a VM, but if it is provided it should be unique. This element is mandatory when updating an existing disk. false")]
        [XmlElement("DiskId")]
        public string DiskId { get; set; }

        /// <summary>
        /// Gets or sets the SizeMb property of the object.
        /// The size of the disk in MB.
        /// </summary>
        [Description("always The size of the disk in MB. true")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [XmlElement("SizeMb")]
        public long SizeMb { get; set; }

        /// <summary>
        /// Gets or sets the UnitNumber property of the object.
        /// The device number on the SCSI or IDE controller of the disk.
        /// </summary>
        [Description("always The device number on the SCSI or IDE controller of the disk. true")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [XmlElement("UnitNumber")]
        public int UnitNumber { get; set; }

        /// <summary>
        /// Gets or sets the BusNumber property of the object.
        /// The number of the SCSI or IDE controller itself.
        /// </summary>
        [Description("always The number of the SCSI or IDE controller itself. true")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [XmlElement("BusNumber")]
        public int BusNumber { get; set; }

        /// <summary>
        /// Gets or sets the AdapterType property of the object.
        /// The type of disk controller, e.g. IDE vs SCSI and if SCSI bus-logic vs LSI logic.
        /// </summary>
        [Description("always The type of disk controller, e.g. IDE vs SCSI and if SCSI bus-logic vs LSI logic. true")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [XmlElement("AdapterType")]
        public string AdapterType { get; set; }

        /// <summary>
        /// Gets or sets the ThinProvisioned property of the object.
        /// Specifies whether the disk storage is pre-allocated or allocated on demand.
        /// </summary>
        [Description("always Specifies whether the disk storage is pre-allocated or allocated on demand. false")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [XmlElement("ThinProvisioned")]
        public bool ThinProvisioned { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="ReferenceType"/> of the Disk property of the object.
        /// Specifies reference to a named disk.
        /// </summary>
        [Description("always Specifies reference to a named disk. false")]
        [XmlElement("Disk")]
        public ReferenceType Disk { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="ReferenceType"/> of the StorageProfile property of the object.
        /// Specifies reference to a storage profile to be associated with the disk.
        /// </summary>
        [Description("always Specifies reference to a storage profile to be associated with the disk. false")]
        [XmlElement("StorageProfile")]
        public ReferenceType StorageProfile { get; set; }

        /// <summary>
        /// Gets or sets the overrideVmDefault property of the object.
        /// Specifies that the disk storage profile overrides the VM's default storage profile.
        /// </summary>
        [Description("always Specifies that the disk storage profile overrides the VM's default storage profile. false")]
        [XmlElement("overrideVmDefault")]
        public bool overrideVmDefault { get; set; }

        [XmlIgnore]
        public bool overrideVmDefaultSpecified { get; set; }

        /// <summary>
        /// Gets or sets the iops property of the object.
        /// Specifies the IOPS for the disk. Thbis attribute is deprected and removed in 37.0; use IopsAllocation
        /// instead.
        /// </summary>
        [Description("37.0 37.0 always Specifies the IOPS for the disk. Thbis attribute is deprected and removed in 37.0; use IopsAllocation instead. false")]
        [XmlElement("iops")]
        public long iops { get; set; }

        [XmlIgnore]
        public bool iopsSpecified { get; set; }

        /// <summary>
        /// Gets or sets the IopsAllocation property of the object.
        /// Specifies the IOPS for the disk.
        /// </summary>
        [Description("37.0 always Specifies the IOPS for the disk. false")]
        [XmlElement("IopsAllocation")]
        public IopsResourceType IopsAllocation { get; set; }

        /// <summary>
        /// Gets or sets the VirtualQuantityUnit property of the object.
        /// The units in which VirtualQuantity is measured.
        /// </summary>
        [Description("none The units in which VirtualQuantity is measured. false")]
        [XmlElement("VirtualQuantityUnit")]
        public string VirtualQuantityUnit { get; set; }

        /// <summary>
        /// Gets or sets the VirtualQuantity property of the object.
        /// The actual size of the disk.
        /// </summary>
        [Description("none The actual size of the disk. false")]
        [XmlElement("VirtualQuantity")]
        public long VirtualQuantity { get; set; }

        [XmlIgnore]
        public bool VirtualQuantitySpecified { get; set; }

        /// <summary>
        /// Gets or sets the resizable property of the object.
        /// True if the disk can be grown. This is a read-only value.
        /// </summary>
        [Description("34.0 none True if the disk can be grown. This is a read-only value. false")]
        [XmlElement("resizable")]
        public bool resizable { get; set; }

        [XmlIgnore]
        public bool resizableSpecified { get; set; }

        /// <summary>
        /// Gets or sets the encrypted property of the object.
        /// True if the disk is encrypted. This is a read-only value.
        /// </summary>
        [Description("34.0 none True if the disk is encrypted. This is a read-only value. false")]
        [XmlElement("encrypted")]
        public bool encrypted { get; set; }

        [XmlIgnore]
        public bool encryptedSpecified { get; set; }

        /// <summary>
        /// Gets or sets the shareable property of the object.
        /// True if the disk is shareable. This is a read-only value. This attribute is deprecated; use
        /// sharingType instead.
        /// </summary>
        [Description("35.0 36.0 none True if the disk is shareable. This is a read-only value. This attribute is deprecated; use sharingType instead. false")]
        [XmlElement("shareable")]
        public bool shareable { get; set; }

        [XmlIgnore]
        public bool shareableSpecified { get; set; }

        /// <summary>
        /// Gets or sets the sharingType property of the object.
        /// Sharing type of the disk. This attribute is immutable. This attribute can only have values defined by
        /// DiskSharingType.
        /// </summary>
        [Description("36.0 none Sharing type of the disk. This attribute is immutable. This attribute can only have values defined by DiskSharingType. false")]
        [XmlElement("sharingType")]
        public string sharingType { get; set; }
    }
}
