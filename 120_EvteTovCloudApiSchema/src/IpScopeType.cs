using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/v1.5", TypeName = "IpScopeType")]
    [Description("0.9 " +
        "Specify network settings like gateway, network mask, DNS servers, IP ranges, " +
        "etc.")]
    public class IpScopeType : VCloudExtensibleType {
        /// <remarks/>
        [XmlElement("IsInherited")]
        [Description("always " +
            "True if the IP scope is inherit from parent network. " +
            "true")]
        [RequiredAttribute(AllowEmptyStrings = true)]
        public bool IsInherited {
            get; set;
        }

        /// <remarks/>
        [XmlElement("Gateway")]
        [Description("always " +
            "Gateway of the network. " +
            "false")]
        public string Gateway {
            get; set;
        }

        /// <remarks/>
        [XmlElement("Netmask")]
        [Description("always " +
            "Network mask. " +
            "false")]
        public string Netmask {
            get; set;
        }

        /// <remarks/>
        [XmlElement("SubnetPrefixLength")]
        [Description("always " +
            "Network mask. " +
            "false")]
        public int SubnetPrefixLength {
            get; set;
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool SubnetPrefixLengthSpecified {
            get; set;
        }

        /// <remarks/>
        [XmlElement("Dns1")]
        [Description("always " +
            "Primary DNS server. " +
            "false")]
        public string Dns1 {
            get; set;
        }

        /// <remarks/>
        [XmlElement("Dns2")]
        [Description("always " +
            "Secondary DNS server. " +
            "false")]
        public string Dns2 {
            get; set;
        }

        /// <remarks/>
        [XmlElement("DnsSuffix")]
        [Description("always " +
            "DNS suffix. " +
            "false")]
        public string DnsSuffix {
            get; set;
        }

        /// <remarks/>
        [XmlElement("IsEnabled")]
        [Description("5.1 " +
            "always " +
            "Indicates if subnet is enabled or not. Default value is True.")]
        public bool IsEnabled {
            get; set;
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool IsEnabledSpecified {
            get; set;
        }

        /// <remarks/>
        [XmlElement("IpRanges")]
        [Description("always " +
            "IP ranges used for static pool allocation in the network. " +
            "false")]
        public IpRangesType IpRanges {
            get; set;
        }

        /// <remarks/>
        [XmlElement("AllocatedIpAddresses")]
        [Description("none " +
            "Read-only list of allocated IP addresses in the network. " +
            "false")]
        public IpAddressesType AllocatedIpAddresses {
            get; set;
        }

        /// <remarks/>
        [XmlElement("SubAllocations")]
        [Description("none " +
            "Read-only list of IP addresses that are sub allocated to edge gateways. " +
            "false")]
        public SubAllocationsType SubAllocations {
            get; set;
        }
    }
}
