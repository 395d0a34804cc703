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
    [Description("always VM's with NICs that are connected directly to a VDC network and where the NICs have manually assigned IP addresses needs to be mapped to a valid IP address within the IP range of the destination site's VDC network. This type provides that mapping.")]
    public class NicIpMapType
    {
        [XmlElementAttribute("Entry")]
        [Description("confirm")]
        public System.Collections.ObjectModel.Collection<NicIpMapTypeEntry> Entry
        {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool EntrySpecified
        {
            get
            {
                return Entry != null && Entry.Count > 0;
            }
        }

        public NicIpMapType()
        {
            Entry = new System.Collections.ObjectModel.Collection<NicIpMapTypeEntry>();
        }
    }

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class NicIpMapTypeEntry
    {
        [XmlAttributeAttribute("sourceNicIp")]
        [Description("always Source site NIC IP address.")]
        public string sourceNicIp
        {
            get;
            set;
        }

        [XmlAttributeAttribute("destinationNicIp")]
        [Description("always Destination site NIC IP address.")]
        public string destinationNicIp
        {
            get;
            set;
        }
    }
}
