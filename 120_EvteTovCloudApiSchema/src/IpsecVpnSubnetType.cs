using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/v1.5", TypeName = "IpsecVpnSubnetType")]
    [Description("5.1 " +
        "Represents subnet details.")]
    public class IpsecVpnSubnetType : VCloudExtensibleType {
        /// <remarks/>
        [XmlElement("Name")]
        [Description("always " +
            "Gateway Name. " +
            "true")]
        public string Name {
            get; set;
        }

        /// <remarks/>
        [XmlElement("Gateway")]
        [Description("always " +
            "Subnet Gateway. " +
            "true")]
        public string Gateway {
            get; set;
        }

        /// <remarks/>
        [XmlElement("Netmask")]
        [Description("always " +
            "Subnet Netmask. " +
            "true")]
        public string Netmask {
            get; set;
        }
    }
}
