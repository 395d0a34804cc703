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
    [XmlType(Namespace = "http://www.evteto.com/vcloud/v1.5", TypeName = "IopsResourceType")]
    [Description("37.0 " +
        "Stores the reservation, limit, shares and shares level for IOPS of a disk.")]
    public class IopsResourceType : VCloudExtensibleType {
        /// <remarks/>
        [XmlElement("Reservation")]
        [Description("37.0 " +
            "always The amount of reservation of IOPS on the underlying virtualization infrastructure. This is a read-only. " +
            "true")]
        [RequiredAttribute(AllowEmptyStrings = true)]
        public long Reservation {
            get; set;
        }

        /// <remarks/>
        [XmlElement("Limit")]
        [Description("37.0 " +
            "none The limit for how much of IOPS can be consumed on the underlying virtualization infrastructure. This is only valid when the resource allocation is not unlimited. " +
            "false")]
        public long Limit {
            get; set;
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool LimitSpecified {
            get; set;
        }

        /// <remarks/>
        [XmlElement("SharesLevel")]
        [Description("37.0 " +
            "none Pre-determined relative priorities according to which the non-reserved portion of IOPS is made available to the virtualized workload. This is a read-only. " +
            "false")]
        public ResourceSharesLevelType SharesLevel {
            get; set;
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool SharesLevelSpecified {
            get; set;
        }

        /// <remarks/>
        [XmlElement("Shares")]
        [Description("37.0 " +
            "none Custom priority for IOPS. This is a read-only. " +
            "false")]
        public int Shares {
            get; set;
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool SharesSpecified {
            get; set;
        }
    }
}
