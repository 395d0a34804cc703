using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("NetworkConnection", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("0.9 Represents a network connection in the virtual machine.")]
    public class NetworkConnectionType : VCloudExtensibleType
    {
        [XmlElementAttribute("NetworkConnectionIndex")]
        [Description("always Virtual slot number associated with this NIC. First slot number is 0. true")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public int NetworkConnectionIndex
        {
            get;
            set;
        }

        [XmlElementAttribute("IpAddress")]
        [Description("always IP address assigned to this NIC. false")]
        public string IpAddress
        {
            get;
            set;
        }

        [XmlElementAttribute("IpType")]
        [Description("Type of the IP address assigned to this NIC. false")]
        public IpTypeType IpType
        {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool IpTypeSpecified
        {
            get;
            set;
        }

        [XmlElementAttribute("SecondaryIpAddress")]
        [Description("always Secondary IP address associated with this NIC.")]
        public string SecondaryIpAddress
        {
            get;
            set;
        }

        [XmlElementAttribute("SecondaryIpType")]
        [Description("Type of the secondary IP address assigned to this NIC. This will be populated with 'IPv6' for dual stack networks, even if there is no secondary IP. false")]
        public IpTypeType SecondaryIpType
        {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool SecondaryIpTypeSpecified
        {
            get;
            set;
        }

        [XmlElementAttribute("ExternalIpAddress")]
        [Description("none If the network to which this NIC connects provides NAT services, the external address assigned to this NIC appears here. false")]
        public string ExternalIpAddress
        {
            get;
            set;
        }

        [XmlElementAttribute("IsConnected")]
        [Description("always If the virtual machine is undeployed, this value specifies whether the NIC should be connected upon deployment. If the virtual machine is deployed, this value reports the current status of this NIC's connection, and can be updated to change that connection status. true")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public bool IsConnected
        {
            get;
            set;
        }

        [XmlElementAttribute("MACAddress")]
        [Description("always MAC address associated with the NIC. false")]
        public string MACAddress
        {
            get;
            set;
        }

        [XmlElementAttribute("IpAddressAllocationMode")]
        [Description("always IP address allocation mode for this connection. One of: POOL (A static IP address is allocated automatically from a pool of addresses.), DHCP (The IP address is obtained from a DHCP service.), MANUAL (The IP address is assigned manually in the IpAddress element.), NONE (No IP addressing mode specified.) true")]
        public string IpAddressAllocationMode
        {
            get;
            set;
        }

        [XmlElementAttribute("SecondaryIpAddressAllocationMode")]
        [Description("always Secondary IP address allocation mode for the secondary IP address associated with this connection. One of: POOL (A static IP address is allocated automatically from a pool of addresses.), DHCP (The IP address is obtained from a DHCP service.), MANUAL (The IP address is assigned manually in the IpAddress element.), NONE (No IP addressing mode specified.)")]
        public string SecondaryIpAddressAllocationMode
        {
            get;
            set;
        }

        [XmlElementAttribute("NetworkAdapterType")]
        [Description("always Type of network adapter to be used for this connection. One of:&lt;br&gt; &lt;b&gt;VLANCE (emulated version of the AMD 79C970 PCnet32-LANCE NIC)&lt;/b&gt;&lt;br&gt; &lt;b&gt;E1000 (emulated version of the Intel 82545EM Gigabit Ethernet NIC)&lt;/b&gt;&lt;br&gt; &lt;b&gt;E1000E (emulates a newer model of Intel Gigabit NIC (number 82574))&lt;/b&gt;&lt;br&gt; &lt;b&gt;VMXNET (has no physical counterpart; optimized for performance in a virtual machine)&lt;/b&gt;&lt;br&gt; &lt;b&gt;VMXNET2 (based on the VMXNET adapter but provides some high-performance features)&lt;/b&gt;&lt;br&gt; &lt;b&gt;VMXNET3 (next generation of a paravirtualized NIC designed for performance; not related to VMXNET or VMXNET2)&lt;/b&gt;&lt;br&gt; &lt;b&gt;FLEXIBLE (identifies itself as a Vlance adapter when a virtual machine boots, but initializes itself and functions as either a Vlance or a VMXNET adapter, depending on which driver initializes it)&lt;/b&gt;&lt;br&gt; &lt;b&gt;SRIOVETHERNETCARD (Single Root I/O Virtualization virtual NIC, see https://kb.evteto.com/s/article/2038739)&lt;/b&gt;&lt;br&gt; false")]
        public string NetworkAdapterType
        {
            get;
            set;
        }

        [XmlAttributeAttribute("network")]
        [Description("always Name of the network to which this NIC is connected. true")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string network
        {
            get;
            set;
        }

        [XmlAttributeAttribute("needsCustomization")]
        [Description("none True if this NIC needs customization. false")]
        public bool needsCustomization
        {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool needsCustomizationSpecified
        {
            get;
            set;
        }
    }
}
