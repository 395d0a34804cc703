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
    [XmlType(Namespace = "http://www.evteto.com/vcloud/v1.5", TypeName = "IpsecVpnRemotePeerType")]
    [XmlRoot("IpsecVpnRemotePeer", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("1.5 " +
        "Gives more details of remote peer end point.")]
    public class IpsecVpnRemotePeerType : IpsecVpnManagedPeerType {
        /// <remarks/>
        [XmlElement("VcdUrl")]
        [Description("1.5 " +
            "always " +
            "REST API URL of the peer cloud. " +
            "true")]
        [RequiredAttribute(AllowEmptyStrings = true)]
        public string VcdUrl {
            get; set;
        }

        /// <remarks/>
        [XmlElement("VcdOrganization")]
        [Description("1.5 " +
            "always " +
            "Organization which contains the peer network. " +
            "true")]
        [RequiredAttribute(AllowEmptyStrings = true)]
        public string VcdOrganization {
            get; set;
        }

        /// <remarks/>
        [XmlElement("VcdUsername")]
        [Description("1.5 " +
            "always " +
            "Username to be used to log in to peer cloud. " +
            "true")]
        [RequiredAttribute(AllowEmptyStrings = true)]
        public string VcdUsername {
            get; set;
        }
    }
}
