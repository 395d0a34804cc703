namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// Represents DHCP pool service.
    /// </summary>
    [Serializable]
    [Description("5.1 Represents DHCP pool service.")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlType("DhcpPoolServiceType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class DhcpPoolServiceType : VCloudExtensibleType
    {
        /// <summary>
        /// Gets or sets the IsEnabled property of the object.
        /// True if this DHCP Pool is enabled.
        /// </summary>
        [Description("always True if this DHCP Pool is enabled. false")]
        [XmlElement("IsEnabled")]
        public bool IsEnabled { get; set; }

        [XmlIgnore]
        public bool IsEnabledSpecified { get; set; }

        /// <summary>
        /// Gets the <see cref="ReferenceType"/> of the Network property of the inner element.
        /// Org vDC network to which the DHCP range is applicable.
        /// </summary>
        [Description("always Org vDC network to which the DHCP range is applicable. true")]
        [XmlElement("Network")]
        public ReferenceType Network { get; set; }

        /// <summary>
        /// Gets or sets the DefaultLeaseTime property of the object.
        /// Default lease period for DHCP range.
        /// </summary>
        [Description("always Default lease period for DHCP range. false")]
        [XmlElement("DefaultLeaseTime")]
        public int DefaultLeaseTime { get; set; }

        [XmlIgnore]
        public bool DefaultLeaseTimeSpecified { get; set; }

        /// <summary>
        /// Gets or sets the MaxLeaseTime property of the object.
        /// Maximum lease period for DHCP range.
        /// </summary>
        [Description("always Maximum lease period for DHCP range. true")]
        [XmlElement("MaxLeaseTime")]
        public int MaxLeaseTime { get; set; }

        [XmlIgnore]
        public bool MaxLeaseTimeSpecified { get; set; }

        /// <summary>
        /// Gets or sets the LowIpAddress property of the object.
        /// Low IP address in DHCP range.
        /// </summary>
        [Description("always Low IP address in DHCP range. true")]
        [XmlElement("LowIpAddress")]
        public string LowIpAddress { get; set; }

        /// <summary>
        /// Gets or sets the HighIpAddress property of the object.
        /// High IP address in DHCP range.
        /// </summary>
        [Description("always High IP address in DHCP range. true")]
        [XmlElement("HighIpAddress")]
        public string HighIpAddress { get; set; }
    }
}
