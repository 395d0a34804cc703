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
    [XmlType(Namespace = "http://www.evteto.com/vcloud/v1.5", TypeName = "IpRangesType")]
    [Description("0.9 " +
        "Represents a list of IP ranges.")]
    public class IpRangesType : VCloudExtensibleType {
        [XmlIgnore()]
        private Collection<IpRangeType> _ipRange;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IpRange")]
        [Description("always " +
            "IP range. " +
            "false")]
        public Collection<IpRangeType> IpRange {
            get { return this._ipRange; }
            set { this._ipRange = value; }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool IpRangeSpecified {
            get {
                return this.IpRange != null && this.IpRange.Count > 0;
            }
        }

        public IpRangesType() {
            this._ipRange = new Collection<IpRangeType>();
        }
    }
}
