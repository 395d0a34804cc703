using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/v1.5", TypeName = "IpsecVpnServiceType")]
    [XmlRoot("IpsecVpnService", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("1.5 " +
        "Represents an IPSec-VPN network service. " +
        "always Ipsec Vpn service settings")]
    public class IpsecVpnServiceType : NetworkServiceType {
        [XmlIgnore()]
        private Collection<IpsecVpnTunnelType> _ipsecVpnTunnel;

        /// <remarks/>
        [XmlElement("ExternalIpAddress")]
        [Description("1.5 " +
            "none IP address of external enterface of the Edge. " +
            "false")]
        public string ExternalIpAddress {
            get; set;
        }

        /// <remarks/>
        [XmlElement("PublicIpAddress")]
        [Description("1.5 " +
            "always " +
            "Public IP address of the Edge. " +
            "false")]
        public string PublicIpAddress {
            get; set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IpsecVpnTunnel")]
        [Description("1.5 " +
            "always " +
            "Details of an IPSec-VPN tunnel. " +
            "false")]
        public Collection<IpsecVpnTunnelType> IpsecVpnTunnel {
            get { return this._ipsecVpnTunnel; }
            set { this._ipsecVpnTunnel = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool IpsecVpnTunnelSpecified {
            get {
                return this.IpsecVpnTunnel != null && this.IpsecVpnTunnel.Count > 0;
            }
        }

        public IpsecVpnServiceType() {
            this._ipsecVpnTunnel = new Collection<IpsecVpnTunnelType>();
        }
    }
}
