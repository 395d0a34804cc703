namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;

    /// <summary>
    ///1.5 32.0 Type for a single providerVdcResourcePoolRelation query result in records format. 1.5 32.0 always A single providerVdcResourcePoolRelation query result in records format.
    ///</summary>
    [System.ComponentModel.Description("1.5 32.0 Type for a single providerVdcResourcePoolRelation query result in records format. 1.5 32.0 always A single providerVdcResourcePoolRelation query result in records format.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("ProviderVdcResourcePoolRelationRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultProviderVdcResourcePoolRelationRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultProviderVdcResourcePoolRelationRecordType : QueryResultRecordType {
        /// <summary>
        ///1.5 none The name of this resource pool.
        ///</summary>
        [System.ComponentModel.Description("1.5 none The name of this resource pool.")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Resource pool managed object reference
        ///</summary>
        [System.ComponentModel.Description("1.5 none Resource pool managed object reference")]
        [System.Xml.Serialization.XmlAttributeAttribute("resourcePoolMoref")]
        public string resourcePoolMoref {
            get;
            set;
        }

        /// <summary>
        ///1.5 none CPU reservation limit in Mhz
        ///</summary>
        [System.ComponentModel.Description("1.5 none CPU reservation limit in Mhz")]
        [System.Xml.Serialization.XmlAttributeAttribute("cpuReservationLimitMhz")]
        public long cpuReservationLimitMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuReservationLimitMhzSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none CPU reservation allocation in Mhz
        ///</summary>
        [System.ComponentModel.Description("1.5 none CPU reservation allocation in Mhz")]
        [System.Xml.Serialization.XmlAttributeAttribute("cpuReservationAllocationMhz")]
        public long cpuReservationAllocationMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuReservationAllocationMhzSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none True if this entity is enabled
        ///</summary>
        [System.ComponentModel.Description("1.5 none True if this entity is enabled")]
        [System.Xml.Serialization.XmlAttributeAttribute("isEnabled")]
        public bool isEnabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Memory reservation limit in MB
        ///</summary>
        [System.ComponentModel.Description("1.5 none Memory reservation limit in MB")]
        [System.Xml.Serialization.XmlAttributeAttribute("memoryReservationLimitMB")]
        public long memoryReservationLimitMB {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryReservationLimitMBSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Memory reservation allocation in MB
        ///</summary>
        [System.ComponentModel.Description("1.5 none Memory reservation allocation in MB")]
        [System.Xml.Serialization.XmlAttributeAttribute("memoryReservationAllocationMB")]
        public long memoryReservationAllocationMB {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryReservationAllocationMBSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none True if this is the primary resource pool for this Provider VDC.
        ///</summary>
        [System.ComponentModel.Description("1.5 none True if this is the primary resource pool for this Provider VDC.")]
        [System.Xml.Serialization.XmlAttributeAttribute("isPrimary")]
        public bool isPrimary {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPrimarySpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Provider VDC reference or id
        ///</summary>
        [System.ComponentModel.Description("1.5 none Provider VDC reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("providerVdc")]
        public string providerVdc {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Virtual center reference or id
        ///</summary>
        [System.ComponentModel.Description("1.5 none Virtual center reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("vc")]
        public string vc {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Vitual center name
        ///</summary>
        [System.ComponentModel.Description("1.5 none Vitual center name")]
        [System.Xml.Serialization.XmlAttributeAttribute("vcName")]
        public string vcName {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Number of VMs
        ///</summary>
        [System.ComponentModel.Description("1.5 none Number of VMs")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfVMs")]
        public int numberOfVMs {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfVMsSpecified {
            get;
            set;
        }
    }
}
