namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// Represents an independent disk.
    /// </summary>
    [Serializable]
    [Description("5.1 Represents an independent disk.")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlType("DiskType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("Disk", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class DiskType : ResourceEntityType
    {
        /// <summary>
        /// Gets or sets the <see cref="ReferenceType"/> of the StorageProfile property of the object.
        /// Storage profile of the disk.
        /// </summary>
        [Description("always Storage profile of the disk. false")]
        [XmlElement("StorageProfile")]
        public ReferenceType StorageProfile { get; set; }

        /// <summary>
        /// Gets or sets the Owner property of the object.
        /// The owner of the disk.
        /// </summary>
        [Description("none The owner of the disk. false")]
        [XmlElement("Owner")]
        public OwnerType Owner { get; set; }

        /// <summary>
        /// Gets or sets the IopsAllocation property of the object.
        /// IOPS allocated to the disk
        /// </summary>
        [Description("37.0 always IOPS allocated to the disk false")]
        [XmlElement("IopsAllocation")]
        public IopsResourceType IopsAllocation { get; set; }

        /// <summary>
        /// Gets or sets the size property of the object.
        /// Size of the disk in bytes.
        /// </summary>
        [Description("33.0 none Size of the disk in bytes. false")]
        [XmlAttribute("size")]
        public long size { get; set; }

        [XmlIgnore]
        public bool sizeSpecified { get; set; }

        /// <summary>
        /// Gets or sets the sizeMb property of the object.
        /// Size of the disk in MB.
        /// </summary>
        [Description("none Size of the disk in MB. false")]
        [XmlAttribute("sizeMb")]
        public long sizeMb { get; set; }

        [XmlIgnore]
        public bool sizeMbSpecified { get; set; }

        /// <summary>
        /// Gets or sets the iops property of the object.
        /// Specifies the IOPS for the disk. This attribute is deprected and removed in 37.0; use IopsAllocation
        /// instead.
        /// </summary>
        [Description("37.0 37.0 always Specifies the IOPS for the disk. This attribute is deprected and removed in 37.0; use IopsAllocation instead. false")]
        [XmlAttribute("iops")]
        public long iops { get; set; }

        [XmlIgnore]
        public bool iopsSpecified { get; set; }

        /// <summary>
        /// Gets or sets the encrypted property of the object.
        /// True if disk is encrypted. This is a read-only attribute.
        /// </summary>
        [Description("none True if disk is encrypted. This is a read-only attribute. false")]
        [XmlAttribute("encrypted")]
        public bool encrypted { get; set; }

        [XmlIgnore]
        public bool encryptedSpecified { get; set; }

        /// <summary>
        /// Gets or sets the busType property of the object.
        /// Disk bus type expressed as a number. One of:<br /> <b>5</b> IDE bus<br /> <b>6</b> SCSI bus
        /// (default)<br /> <b>20</b> SATA bus<br /> <b>20</b> NVME bus<br /> <br /> You must supply this attribute in an
        /// update request, but you cannot change its value after the object has been created.
        /// </summary>
        [Description("none Disk bus type expressed as a number. One of:&lt;br&gt; &lt;b&gt;5&lt;/b&gt; IDE bus&lt;br&gt; &lt;b&gt;6&lt;/b&gt; SCSI bus (default)&lt;br&gt; &lt;b&gt;20&lt;/b&gt; SATA bus&lt;br&gt; &lt;b&gt;20&lt;/b&gt; NVME bus&lt;br&gt; &lt;br&gt; You must supply this attribute in an update request, but you cannot change its value after the object has been created. false")]
        [XmlAttribute("busType")]
        public string busType { get; set; }

        /// <summary>
        /// Gets or sets the busSubType property of the object.
        /// Disk bus subtype expressed as a string. One of:<br /> "" (null)&nbsp;&nbsp;IDE, requires busType
        /// 5<br /> <b>buslogic</b>&nbsp;&nbsp;BusLogic Parallel SCSI controller, requires busType 6<br />
        /// <b>lsilogic</b>&nbsp;&nbsp;LSI Logic Parallel SCSI controller, requires busType 6<br /> <b>lsilogicsas</b>&nbsp;&nbsp;LSI
        /// Logic SAS SCSI controller, requires busType 6<br /> <b>VirtualSCSI</b>&nbsp;&nbsp;Paravirtual SCSI
        /// controller, requires busType 6<br /> <b>evteto.sata.ahci</b>&nbsp;&nbsp;SATA controller, requires
        /// busType 20<br /> <b>evteto.nvme.controller</b>&nbsp;&nbsp;NVME controller, requires busType 20<br />
        /// <br /> You must supply this attribute in an update request, but you cannot change its value after
        /// the object has been created.
        /// </summary>
        [Description("none Disk bus subtype expressed as a string. One of:&lt;br&gt; \"\" (null)&amp;nbsp;&amp;nbsp;IDE, requires busType 5&lt;br&gt; &lt;b&gt;buslogic&lt;/b&gt;&amp;nbsp;&amp;nbsp;BusLogic Parallel SCSI controller, requires busType 6&lt;br&gt; &lt;b&gt;lsilogic&lt;/b&gt;&amp;nbsp;&amp;nbsp;LSI Logic Parallel SCSI controller, requires busType 6&lt;br&gt; &lt;b&gt;lsilogicsas&lt;/b&gt;&amp;nbsp;&amp;nbsp;LSI Logic SAS SCSI controller, requires busType 6&lt;br&gt; &lt;b&gt;VirtualSCSI&lt;/b&gt;&amp;nbsp;&amp;nbsp;Paravirtual SCSI controller, requires busType 6&lt;br&gt; &lt;b&gt;evteto.sata.ahci&lt;/b&gt;&amp;nbsp;&amp;nbsp;SATA controller, requires busType 20&lt;br&gt; &lt;b&gt;evteto.nvme.controller&lt;/b&gt;&amp;nbsp;&amp;nbsp;NVME controller, requires busType 20&lt;br&gt; &lt;br&gt; You must supply this attribute in an update request, but you cannot change its value after the object has been created. false")]
        [XmlAttribute("busSubType")]
        public string busSubType { get; set; }

        /// <summary>
        /// Gets or sets the shareable property of the object.
        /// This attribute is immutable; used for create only. If set true, a shareable disk is
        /// created. Shareable and controllerSharing are mutually exclusive. This attribute is deprecated; use
        /// sharingType instead.
        /// </summary>
        [Description("36.0 none This attribute is immutable; used for create only. If set true, a shareable disk is created. Shareable and controllerSharing are mutually exclusive. This attribute is deprecated; use sharingType instead. false")]
        [XmlAttribute("shareable")]
        public bool shareable { get; set; }

        [XmlIgnore]
        public bool shareableSpecified { get; set; }

        /// <summary>
        /// Gets or sets the sharingType property of the object.
        /// This attribute is immutable; used for create only. This is the sharing type expressed as a string.
        /// This attribute can only have values defined by DiskSharingType. One of:<br /> <b>None</b>&nbsp;&nbsp;Non
        /// shared disk(default)<br /> <b>DiskSharing</b>&nbsp;&nbsp;Disk level shared disk<br />
        /// <b>ControllerSharing</b>&nbsp;&nbsp;Controller level shared disk<br /> <br /> 
        /// </summary>
        [Description("none This attribute is immutable; used for create only. This is the sharing type expressed as a string. This attribute can only have values defined by DiskSharingType. One of:&lt;br/&gt; &lt;b&gt;None&lt;/b&gt;&amp;nbsp;&amp;nbsp;Non shared disk(default)&lt;br/&gt; &lt;b&gt;DiskSharing&lt;/b&gt;&amp;nbsp;&amp;nbsp;Disk level shared disk&lt;br/&gt; &lt;b&gt;ControllerSharing&lt;/b&gt;&amp;nbsp;&amp;nbsp;Controller level shared disk&lt;br/&gt; &lt;br/&gt; false")]
        [XmlAttribute("sharingType")]
        public string sharingType { get; set; }

        /// <summary>
        /// Gets or sets the uuid property of the object.
        /// The UUID of this named disk's device backing. This is a read-only value.
        /// </summary>
        [Description("none The UUID of this named disk's device backing. This is a read-only value. false")]
        [XmlAttribute("uuid")]
        public string uuid { get; set; }
    }
}
