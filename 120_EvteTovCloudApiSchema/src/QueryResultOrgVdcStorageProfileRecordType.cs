namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;

    /// <summary>
    ///5.1 Type for a single orgVdcStorageProfile query result in records format. 5.1 always A single orgVdcStorageProfile query result in records format.
    ///</summary>
    [System.ComponentModel.Description("5.1 Type for a single orgVdcStorageProfile query result in records format. 5.1 always A single orgVdcStorageProfile query result in records format.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("OrgVdcStorageProfileRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultOrgVdcStorageProfileRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultOrgVdcStorageProfileRecordType : QueryResultRecordType {
        /// <summary>
        ///5.1 none Name of the storage profile
        ///</summary>
        [System.ComponentModel.Description("5.1 none Name of the storage profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get;
            set;
        }

        /// <summary>
        ///5.1 none True if this entity is enabled
        ///</summary>
        [System.ComponentModel.Description("5.1 none True if this entity is enabled")]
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
        ///5.1 none True if this is the default storage profile.
        ///</summary>
        [System.ComponentModel.Description("5.1 none True if this is the default storage profile.")]
        [System.Xml.Serialization.XmlAttributeAttribute("isDefaultStorageProfile")]
        public bool isDefaultStorageProfile {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDefaultStorageProfileSpecified {
            get;
            set;
        }

        /// <summary>
        ///5.1 none Storage used in MB
        ///</summary>
        [System.ComponentModel.Description("5.1 none Storage used in MB")]
        [System.Xml.Serialization.XmlAttributeAttribute("storageUsedMB")]
        public long storageUsedMB {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageUsedMBSpecified {
            get;
            set;
        }

        /// <summary>
        ///5.1 none Storage limit in MB
        ///</summary>
        [System.ComponentModel.Description("5.1 none Storage limit in MB")]
        [System.Xml.Serialization.XmlAttributeAttribute("storageLimitMB")]
        public long storageLimitMB {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageLimitMBSpecified {
            get;
            set;
        }

        /// <summary>
        ///7.0 none Total IOPS currently allocated to this storage profile
        ///</summary>
        [System.ComponentModel.Description("7.0 none Total IOPS currently allocated to this storage profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("iopsAllocated")]
        public long iopsAllocated {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iopsAllocatedSpecified {
            get;
            set;
        }

        /// <summary>
        ///7.0 none IOPS limit for the storage profile
        ///</summary>
        [System.ComponentModel.Description("7.0 none IOPS limit for the storage profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("iopsLimit")]
        public long iopsLimit {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iopsLimitSpecified {
            get;
            set;
        }

        /// <summary>
        ///5.1 none Number of conditions on the storage profile
        ///</summary>
        [System.ComponentModel.Description("5.1 none Number of conditions on the storage profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfConditions")]
        public int numberOfConditions {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfConditionsSpecified {
            get;
            set;
        }

        /// <summary>
        ///5.1 none VDC reference or id
        ///</summary>
        [System.ComponentModel.Description("5.1 none VDC reference or id")]
        [System.Xml.Serialization.XmlAttributeAttribute("vdc")]
        public string vdc {
            get;
            set;
        }

        /// <summary>
        ///5.1 none VDC name
        ///</summary>
        [System.ComponentModel.Description("5.1 none VDC name")]
        [System.Xml.Serialization.XmlAttributeAttribute("vdcName")]
        public string vdcName {
            get;
            set;
        }

        /// <summary>
        ///5.1 none True if the associated VDC is busy.
        ///</summary>
        [System.ComponentModel.Description("5.1 none True if the associated VDC is busy.")]
        [System.Xml.Serialization.XmlAttributeAttribute("isVdcBusy")]
        public bool isVdcBusy {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVdcBusySpecified {
            get;
            set;
        }

        /// <summary>
        ///5.5 none True if IOPS has been enabled for the storage profile
        ///</summary>
        [System.ComponentModel.Description("5.5 none True if IOPS has been enabled for the storage profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("diskIopsEnabled")]
        public bool diskIopsEnabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskIopsEnabledSpecified {
            get;
            set;
        }

        /// <summary>
        ///5.5 none Default IOPS to apply to all disks associated with the storage profile
        ///</summary>
        [System.ComponentModel.Description("5.5 none Default IOPS to apply to all disks associated with the storage profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("diskIopsDefault")]
        public long diskIopsDefault {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskIopsDefaultSpecified {
            get;
            set;
        }

        /// <summary>
        ///5.5 none Max IOPS for any disk associated with the storge profile
        ///</summary>
        [System.ComponentModel.Description("5.5 none Max IOPS for any disk associated with the storge profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("diskIopsMax")]
        public long diskIopsMax {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskIopsMaxSpecified {
            get;
            set;
        }

        /// <summary>
        ///5.5 none Max size (in GB) to IOPS ratio for any disk associated with the storage profile
        ///</summary>
        [System.ComponentModel.Description("5.5 none Max size (in GB) to IOPS ratio for any disk associated with the storage profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("diskIopsPerGbMax")]
        public long diskIopsPerGbMax {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskIopsPerGbMaxSpecified {
            get;
            set;
        }

        /// <summary>
        ///35.0 none True if VCD IOPS placement should be ignored for disks using this storage profile
        ///</summary>
        [System.ComponentModel.Description("35.0 none True if VCD IOPS placement should be ignored for disks using this storage profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("ignoreIopsPlacement")]
        public bool ignoreIopsPlacement {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ignoreIopsPlacementSpecified {
            get;
            set;
        }

        /// <summary>
        ///34.0 none Number of capabilities supported by this storage profile
        ///</summary>
        [System.ComponentModel.Description("34.0 none Number of capabilities supported by this storage profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfCapabilities")]
        public int numberOfCapabilities {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfCapabilitiesSpecified {
            get;
            set;
        }

        /// <summary>
        ///35.0 none True if this storage profile inherits the settings of the parent PVDC storage profile
        ///</summary>
        [System.ComponentModel.Description("35.0 none True if this storage profile inherits the settings of the parent PVDC storage profile")]
        [System.Xml.Serialization.XmlAttributeAttribute("inheritPvdcDefaultSettings")]
        public bool inheritPvdcDefaultSettings {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inheritPvdcDefaultSettingsSpecified {
            get;
            set;
        }
    }
}
