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
    [XmlType(Namespace = "http://www.evteto.com/vcloud/v1.5", TypeName = "IpsecVpnLocalPeerType")]
    [XmlRoot("IpsecVpnLocalPeer", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("1.5 " +
        "Gives more details of local peer end point.")]
    public class IpsecVpnLocalPeerType : IpsecVpnManagedPeerType {

    }
}
