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
    [XmlType(Namespace = "http://www.evteto.com/vcloud/v1.5", TypeName = "IpsecVpnPeerType")]
    [XmlRoot("IpsecVpnPeer", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [XmlInclude(typeof(IpsecVpnLocalPeerType))]
    [XmlInclude(typeof(IpsecVpnRemotePeerType))]
    [XmlInclude(typeof(IpsecVpnManagedPeerType))]
    [XmlInclude(typeof(IpsecVpnUnmanagedPeerType))]
    [XmlInclude(typeof(IpsecVpnThirdPartyPeerType))]
    [Description("1.5 " +
        "Gives more details of peer end point. " +
        "1.5 This is the root type for all Ipsec-VPN peers.")]
    public abstract class IpsecVpnPeerType : VCloudExtensibleType {

    }
}
