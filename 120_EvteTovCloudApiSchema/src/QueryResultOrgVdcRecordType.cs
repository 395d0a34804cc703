namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;

    /// <summary>
    ///1.5 Type for a single orgVdc query result in records format. 1.5 always A single orgVdc query result in records format.
    ///</summary>
    [System.ComponentModel.Description("1.5 Type for a single orgVdc query result in records format. 1.5 always A single orgVdc query result in records format.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("OrgVdcRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultOrgVdcRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultOrgVdcRecordType : QueryResultRecordType {
        /// <summary>
        ///1.5 none VDC name
        ///</summary>
        [System.ComponentModel.Description("1.5 none VDC name")]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string name {
            get;
            set;
        }

        /// <summary>
        ///29.0 none
        ///</summary>
        [System.ComponentModel.Description("29.0 none")]
        [System.Xml.Serialization.XmlAttributeAttribute("description")]
        public string description {
            get;
            set;
        }

        /// <summary>
        ///31.0 none
        ///</summary>
        [System.ComponentModel.Description("31.0 none")]
        [System.Xml.Serialization.XmlAttributeAttribute("computeProviderScope")]
        public string computeProviderScope {
            get;
            set;
        }

        /// <summary>
        ///31.0 none
        ///</summary>
        [System.ComponentModel.Description("31.0 none")]
        [System.Xml.Serialization.XmlAttributeAttribute("networkProviderScope")]
        public string networkProviderScope {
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
        ///1.5 none CPU allocation in Mhz
        ///</summary>
        [System.ComponentModel.Description("1.5 none CPU allocation in Mhz")]
        [System.Xml.Serialization.XmlAttributeAttribute("cpuAllocationMhz")]
        public long cpuAllocationMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuAllocationMhzSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none CPU limit in Mhz
        ///</summary>
        [System.ComponentModel.Description("1.5 none CPU limit in Mhz")]
        [System.Xml.Serialization.XmlAttributeAttribute("cpuLimitMhz")]
        public long cpuLimitMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuLimitMhzSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none CPU used in Mhz
        ///</summary>
        [System.ComponentModel.Description("1.5 none CPU used in Mhz")]
        [System.Xml.Serialization.XmlAttributeAttribute("cpuUsedMhz")]
        public long cpuUsedMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuUsedMhzSpecified {
            get;
            set;
        }

        /// <summary>
        ///30.0 none CPU reserved in Mhz
        ///</summary>
        [System.ComponentModel.Description("30.0 none CPU reserved in Mhz")]
        [System.Xml.Serialization.XmlAttributeAttribute("cpuReservedMhz")]
        public long cpuReservedMhz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuReservedMhzSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Memory allocation in MB
        ///</summary>
        [System.ComponentModel.Description("1.5 none Memory allocation in MB")]
        [System.Xml.Serialization.XmlAttributeAttribute("memoryAllocationMB")]
        public long memoryAllocationMB {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryAllocationMBSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Memory limit in MB
        ///</summary>
        [System.ComponentModel.Description("1.5 none Memory limit in MB")]
        [System.Xml.Serialization.XmlAttributeAttribute("memoryLimitMB")]
        public long memoryLimitMB {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryLimitMBSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Memory used in MB
        ///</summary>
        [System.ComponentModel.Description("1.5 none Memory used in MB")]
        [System.Xml.Serialization.XmlAttributeAttribute("memoryUsedMB")]
        public long memoryUsedMB {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryUsedMBSpecified {
            get;
            set;
        }

        /// <summary>
        ///30.0 none Memory reserved in MB
        ///</summary>
        [System.ComponentModel.Description("30.0 none Memory reserved in MB")]
        [System.Xml.Serialization.XmlAttributeAttribute("memoryReservedMB")]
        public long memoryReservedMB {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryReservedMBSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 30.0 none Storage allocation in MB
        ///</summary>
        [System.ComponentModel.Description("1.5 30.0 none Storage allocation in MB")]
        [System.Xml.Serialization.XmlAttributeAttribute("storageAllocationMB")]
        public long storageAllocationMB {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageAllocationMBSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Storage limit in MB
        ///</summary>
        [System.ComponentModel.Description("1.5 none Storage limit in MB")]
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
        ///1.5 none Storage used in MB
        ///</summary>
        [System.ComponentModel.Description("1.5 none Storage used in MB")]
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
        ///1.5 none Provider VDC name
        ///</summary>
        [System.ComponentModel.Description("1.5 none Provider VDC name")]
        [System.Xml.Serialization.XmlAttributeAttribute("providerVdcName")]
        public string providerVdcName {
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
        ///1.5 none Organization name
        ///</summary>
        [System.ComponentModel.Description("1.5 none Organization name")]
        [System.Xml.Serialization.XmlAttributeAttribute("orgName")]
        public string orgName {
            get;
            set;
        }

        /// <summary>
        ///39.0 none Organization identifier
        ///</summary>
        [System.ComponentModel.Description("39.0 none Organization identifier")]
        [System.Xml.Serialization.XmlAttributeAttribute("orgId")]
        public string orgId {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Number of vApps
        ///</summary>
        [System.ComponentModel.Description("1.5 none Number of vApps")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfVApps")]
        public int numberOfVApps {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfVAppsSpecified {
            get;
            set;
        }

        /// <summary>
        ///31.0 none Number of Unmanaged vApps
        ///</summary>
        [System.ComponentModel.Description("31.0 none Number of Unmanaged vApps")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfUnmanagedVApps")]
        public int numberOfUnmanagedVApps {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfUnmanagedVAppsSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Number of media
        ///</summary>
        [System.ComponentModel.Description("1.5 none Number of media")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfMedia")]
        public int numberOfMedia {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfMediaSpecified {
            get;
            set;
        }

        /// <summary>
        ///5.1 none Number of disks
        ///</summary>
        [System.ComponentModel.Description("5.1 none Number of disks")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfDisks")]
        public int numberOfDisks {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDisksSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 30.0 none Number of vApp templates
        ///</summary>
        [System.ComponentModel.Description("1.5 30.0 none Number of vApp templates")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfVAppTemplates")]
        public int numberOfVAppTemplates {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfVAppTemplatesSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 30.0 none True if this VDC is used exclusively to support vShield Edge devices.
        ///</summary>
        [System.ComponentModel.Description("1.5 30.0 none True if this VDC is used exclusively to support vShield Edge devices.")]
        [System.Xml.Serialization.XmlAttributeAttribute("isSystemVdc")]
        public bool isSystemVdc {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSystemVdcSpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none True if this entity is busy
        ///</summary>
        [System.ComponentModel.Description("1.5 none True if this entity is busy")]
        [System.Xml.Serialization.XmlAttributeAttribute("isBusy")]
        public bool isBusy {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified {
            get;
            set;
        }

        /// <summary>
        ///1.5 none VDC status
        ///</summary>
        [System.ComponentModel.Description("1.5 none VDC status")]
        [System.Xml.Serialization.XmlAttributeAttribute("status")]
        public string status {
            get;
            set;
        }

        /// <summary>
        ///1.5 none Number of datastores
        ///</summary>
        [System.ComponentModel.Description("1.5 none Number of datastores")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfDatastores")]
        public int numberOfDatastores {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDatastoresSpecified {
            get;
            set;
        }

        /// <summary>
        ///5.1 none Number of storage profiles
        ///</summary>
        [System.ComponentModel.Description("5.1 none Number of storage profiles")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfStorageProfiles")]
        public int numberOfStorageProfiles {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfStorageProfilesSpecified {
            get;
            set;
        }

        /// <summary>
        ///30.0 none Number of VMs
        ///</summary>
        [System.ComponentModel.Description("30.0 none Number of VMs")]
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

        /// <summary>
        ///30.0 none Number of Running VMs
        ///</summary>
        [System.ComponentModel.Description("30.0 none Number of Running VMs")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfRunningVMs")]
        public int numberOfRunningVMs {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfRunningVMsSpecified {
            get;
            set;
        }

        /// <summary>
        ///31.0 none Associated universal network pool
        ///</summary>
        [System.ComponentModel.Description("31.0 none Associated universal network pool")]
        [System.Xml.Serialization.XmlAttributeAttribute("networkPoolUniversalId")]
        public string networkPoolUniversalId {
            get;
            set;
        }

        /// <summary>
        ///30.0 none Number of Deployed vApps
        ///</summary>
        [System.ComponentModel.Description("30.0 none Number of Deployed vApps")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfDeployedVApps")]
        public int numberOfDeployedVApps {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDeployedVAppsSpecified {
            get;
            set;
        }

        /// <summary>
        ///31.0 none Number of Deployed Unmanaged vApps
        ///</summary>
        [System.ComponentModel.Description("31.0 none Number of Deployed Unmanaged vApps")]
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfDeployedUnmanagedVApps")]
        public int numberOfDeployedUnmanagedVApps {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDeployedUnmanagedVAppsSpecified {
            get;
            set;
        }

        /// <summary>
        ///32.0 none True if Thin provisioning is enabled
        ///</summary>
        [System.ComponentModel.Description("32.0 none True if Thin provisioning is enabled")]
        [System.Xml.Serialization.XmlAttributeAttribute("isThinProvisioned")]
        public bool isThinProvisioned {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isThinProvisionedSpecified {
            get;
            set;
        }

        /// <summary>
        ///32.0 none True if Fast Provisioning is Enabled
        ///</summary>
        [System.ComponentModel.Description("32.0 none True if Fast Provisioning is Enabled")]
        [System.Xml.Serialization.XmlAttributeAttribute("isFastProvisioned")]
        public bool isFastProvisioned {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isFastProvisionedSpecified {
            get;
            set;
        }

        /// <summary>
        ///36.2 none True if this vDC has any vGPU policies published to it
        ///</summary>
        [System.ComponentModel.Description("36.2 none True if this vDC has any vGPU policies published to it")]
        [System.Xml.Serialization.XmlAttributeAttribute("isVgpuEnabled")]
        public bool isVgpuEnabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVgpuEnabledSpecified {
            get;
            set;
        }
    }
}
