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
    [XmlType(Namespace = "http://www.evteto.com/vcloud/v1.5", TypeName = "IpsecVpnThirdPartyPeerType")]
    [XmlRoot("IpsecVpnThirdPartyPeer", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("1.5 " +
        "Gives more details of third party peer end point.")]
    public class IpsecVpnThirdPartyPeerType : IpsecVpnUnmanagedPeerType {
        /// <remarks/>
        [XmlElement("PeerId")]
        [Description("always " +
            "Peer ID of the remote endpoint. " +
            "true")]
        [RequiredAttribute(AllowEmptyStrings = true)]
        public string PeerId {
            get; set;
        }
    }
}
