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
    [XmlType(Namespace = "http://www.evteto.com/vcloud/v1.5", TypeName = "IpAddressesType")]
    [Description("0.9 " +
        "A list of IP addresses.")]
    public class IpAddressesType : VCloudExtensibleType {
        [XmlIgnore()]
        private Collection<string> _ipAddress;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IpAddress")]
        [Description("always " +
            "An IP address. " +
            "false")]
        public Collection<string> IpAddress {
            get { return this._ipAddress; }
            set { this._ipAddress = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool IpAddressSpecified {
            get {
                return this.IpAddress != null && this.IpAddress.Count > 0;
            }
        }

        public IpAddressesType() {
            this._ipAddress = new Collection<string>();
        }
    }
}
