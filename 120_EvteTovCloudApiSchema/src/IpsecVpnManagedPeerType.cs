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
    [XmlType(Namespace = "http://www.evteto.com/vcloud/v1.5", TypeName = "IpsecVpnManagedPeerType")]
    [XmlInclude(typeof(IpsecVpnLocalPeerType))]
    [XmlInclude(typeof(IpsecVpnRemotePeerType))]
    [Description("1.5 " +
        "Gives more details of peer end point.")]
    public abstract class IpsecVpnManagedPeerType : IpsecVpnPeerType {
        /// <remarks/>
        [XmlElement("Id")]
        [Description("1.5 " +
            "always " +
            "ID of peer network. " +
            "true")]
        [RequiredAttribute(AllowEmptyStrings = true)]
        public string Id {
            get; set;
        }

        /// <remarks/>
        [XmlElement("Name")]
        [Description("1.5 " +
            "always " +
            "Name of the peer network. " +
            "true")]
        [RequiredAttribute(AllowEmptyStrings = true)]
        public string Name {
            get; set;
        }
    }
}
