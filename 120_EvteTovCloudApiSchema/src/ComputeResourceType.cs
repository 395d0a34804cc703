namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;
    
    
    /// <summary>CREATE_BLANK_VM Stores the configured value, reservation, shares and limit for compute resources such CPU and Memory for a virtualized workload.</summary>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Serializable()]
    [Description("CREATE_BLANK_VM Stores the configured value, reservation, shares and limit for compute resources such CPU and Memory for a virtualized workload.")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class ComputeResourceType : VCloudExtensibleType {
        
        /// <summary>
        ///                             always
        ///  The amount of resource configured on the virtual machine.
        ///                         
        /// </summary>
        /// <remarks>true</remarks>
        [XmlElement("Configured")]
        [Required(AllowEmptyStrings=true)]
        [Description("always The amount of resource configured on the virtual machine. true")]
        public long Configured {
            get;
            set;
        }
        
        /// <summary>
        ///                             always
        ///  The amount of reservation of this resource on the underlying virtualization
        ///                             infrastructure.
        ///                         
        /// </summary>
        /// <remarks>false</remarks>
        [XmlElement("Reservation")]
        [Description("always The amount of reservation of this resource on the underlying virtualization infrastructure. false")]
        public long Reservation {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool ReservationSpecified {
            get;
            set;
        }
        
        /// <summary>
        ///                             always
        ///  The limit for how much of this resource can be consumed on the underlying
        ///                             virtualization infrastructure. This is only valid when the resource allocation
        ///                             is not unlimited.
        ///                         
        /// </summary>
        /// <remarks>false</remarks>
        [XmlElement("Limit")]
        [Description("always The limit for how much of this resource can be consumed on the underlying virtualization infrastructure. This is only valid when the resource allocation is not unlimited. false")]
        public long Limit {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool LimitSpecified {
            get;
            set;
        }
        
        /// <summary>
        ///                             always
        ///  Pre-determined relative priorities according to which the non-reserved
        ///                             portion of this resource is made available to the virtualized workload.
        ///                         
        /// </summary>
        /// <remarks>false</remarks>
        [XmlElement("SharesLevel")]
        [Description("always Pre-determined relative priorities according to which the non-reserved portion of this resource is made available to the virtualized workload. false")]
        public ResourceSharesLevelType SharesLevel {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool SharesLevelSpecified {
            get;
            set;
        }
        
        /// <summary>
        ///                             always
        ///  Custom priority for the resource. This is a read-only, unless the share
        ///                             level is CUSTOM.
        ///                         
        /// </summary>
        /// <remarks>false</remarks>
        [XmlElement("Shares")]
        [Description("always Custom priority for the resource. This is a read-only, unless the share level is CUSTOM. false")]
        public int Shares {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool SharesSpecified {
            get;
            set;
        }
    }
}
