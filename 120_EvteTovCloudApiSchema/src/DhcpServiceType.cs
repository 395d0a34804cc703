namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    ///<summary>
    /// Represents a DHCP network service.
    ///</summary>
    [Serializable]
    [Description("Represents a DHCP network service. always DHCP service settings")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlType("DhcpServiceType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("DhcpService", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class DhcpServiceType : NetworkServiceType
    {
        ///<summary>
        /// Gets or sets the DefaultLeaseTime property of the object.
        /// Default lease in seconds for DHCP addresses.
        ///</summary>
        [Description("always Default lease in seconds for DHCP addresses. false")]
        [XmlElement("DefaultLeaseTime")]
        public int DefaultLeaseTime { get; set; }

        [XmlIgnore]
        public bool DefaultLeaseTimeSpecified { get; set; }

        ///<summary>
        /// Gets or sets the MaxLeaseTime property of the object.
        /// Max lease in seconds for DHCP addresses.
        ///</summary>
        [Description("always Max lease in seconds for DHCP addresses. true")]
        [XmlElement("MaxLeaseTime")]
        public int MaxLeaseTime { get; set; }

        [XmlIgnore]
        public bool MaxLeaseTimeSpecified { get; set; }

        ///<summary>
        /// Gets the <see cref="IpRangeType"/> of the IpRange property of the inner element.
        /// IP range for DHCP addresses.
        ///</summary>
        [Description("always IP range for DHCP addresses. true")]
        [XmlElement("IpRange")]
        public IpRangeType IpRange { get; set; }

        ///<summary>
        /// Gets or sets the RouterIp property of the object.
        /// Router IP.
        ///</summary>
        [Description("always Router IP. false")]
        [XmlElement("RouterIp")]
        public string RouterIp { get; set; }

        ///<summary>
        /// Gets or sets the SubMask property of the object.
        /// The subnet mask.
        ///</summary>
        [Description("always The subnet mask. false")]
        [XmlElement("SubMask")]
        public string SubMask { get; set; }

        ///<summary>
        /// Gets or sets the PrimaryNameServer property of the object.
        /// The primary name server.
        ///</summary>
        [Description("always The primary name server. false")]
        [XmlElement("PrimaryNameServer")]
        public string PrimaryNameServer { get; set; }

        ///<summary>
        /// Gets or sets the SecondaryNameServer property of the object.
        /// The secondary name server.
        ///</summary>
        [Description("always The secondary name server. false")]
        [XmlElement("SecondaryNameServer")]
        public string SecondaryNameServer { get; set; }

        ///<summary>
        /// Gets or sets the DomainName property of the object.
        /// The domain name.
        ///</summary>
        [Description("always The domain name. false")]
        [XmlElement("DomainName")]
        public string DomainName { get; set; }
    }
}
