namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// Parameters for attaching or detaching an independent disk.
    /// </summary>
    [Serializable]
    [Description("5.1 Parameters for attaching or detaching an independent disk.")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlType("DiskAttachOrDetachParamsType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("DiskAttachOrDetachParams", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class DiskAttachOrDetachParamsType : VCloudExtensibleType
    {
        /// <summary>
        /// Gets or sets the Disk property of the object.
        /// A reference to the disk to attach or detach.
        /// </summary>
        [Description("always A reference to the disk to attach or detach. true")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [XmlElement("Disk")]
        public ReferenceType Disk { get; set; }

        /// <summary>
        /// Gets or sets the BusNumber property of the object.
        /// Bus number on which to place the disk controller. If empty or missing, the system assigns a bus
        /// number and a unit number on that bus.
        /// </summary>
        [Description("always Bus number on which to place the disk controller. If empty or missing, the system assigns a bus number and a unit number on that bus. false")]
        [XmlElement("BusNumber")]
        public int BusNumber { get; set; }

        [XmlIgnore]
        public bool BusNumberSpecified { get; set; }

        /// <summary>
        /// Gets or sets the UnitNumber property of the object.
        /// Unit number (slot) on the bus specified by BusNumber. Ignored if BusNumber is empty or missing.
        /// </summary>
        [Description("always Unit number (slot) on the bus specified by BusNumber. Ignored if BusNumber is empty or missing. false")]
        [XmlElement("UnitNumber")]
        public int UnitNumber { get; set; }

        [XmlIgnore]
        public bool UnitNumberSpecified { get; set; }
    }
}
