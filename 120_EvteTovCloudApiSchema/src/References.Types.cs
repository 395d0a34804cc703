namespace EvteTo.vCloud.Api.Schema {
    #pragma warning disable 1591
    
    
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultVmGroupVmsRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("5.5 Type for a single vmGroupVms query result in records format. 5.5 always A single vmGrou" +
        "pVms query result in records format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlRootAttribute("VmGroupVmsRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultVmGroupVmsRecordType : QueryResultRecordType {
        
        /// <summary>
        ///5.5 none The name of the containing VM group.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vmGroupName")]
        [System.ComponentModel.DescriptionAttribute("5.5 none The name of the containing VM group.")]
        public string vmGroupName { get; set; }
        
        /// <summary>
        ///5.5 none The name of the VM.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vmName")]
        [System.ComponentModel.DescriptionAttribute("5.5 none The name of the VM.")]
        public string vmName { get; set; }
        
        /// <summary>
        ///5.5 none The moref of the VM.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vmMoref")]
        [System.ComponentModel.DescriptionAttribute("5.5 none The moref of the VM.")]
        public string vmMoref { get; set; }
        
        /// <summary>
        ///5.5 none The name of the vApp to which the VM belongs.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vappName")]
        [System.ComponentModel.DescriptionAttribute("5.5 none The name of the vApp to which the VM belongs.")]
        public string vappName { get; set; }
        
        /// <summary>
        ///5.5 none The ID of the vApp to which the VM belongs.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vappId")]
        [System.ComponentModel.DescriptionAttribute("5.5 none The ID of the vApp to which the VM belongs.")]
        public string vappId { get; set; }
        
        /// <summary>
        ///5.5 none The name of the org VDC containing the VM.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("orgVdcName")]
        [System.ComponentModel.DescriptionAttribute("5.5 none The name of the org VDC containing the VM.")]
        public string orgVdcName { get; set; }
        
        /// <summary>
        ///5.5 none The ID of the org VDC containing the VM.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("orgVdcId")]
        [System.ComponentModel.DescriptionAttribute("5.5 none The ID of the org VDC containing the VM.")]
        public string orgVdcId { get; set; }
        
        /// <summary>
        ///5.5 none The moref of the cluster containing the VM.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("clusterMoref")]
        [System.ComponentModel.DescriptionAttribute("5.5 none The moref of the cluster containing the VM.")]
        public string clusterMoref { get; set; }
        
        /// <summary>
        ///5.5 none The ID of the vCenter containing the VM.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vcId")]
        [System.ComponentModel.DescriptionAttribute("5.5 none The ID of the vCenter containing the VM.")]
        public string vcId { get; set; }
        
        /// <summary>
        ///5.5 none The ID of the containing VM group.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vmGroupId")]
        [System.ComponentModel.DescriptionAttribute("5.5 none The ID of the containing VM group.")]
        public string vmGroupId { get; set; }
        
        /// <summary>
        ///5.5 none True if the VM belongs to a vApp template.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isVappTemplate")]
        [System.ComponentModel.DescriptionAttribute("5.5 none True if the VM belongs to a vApp template.")]
        public bool isVappTemplate { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVappTemplateSpecified { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultVMRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("1.5 Type for a single vm query result in records format. 1.5 always A single vm query r" +
        "esult in records format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlRootAttribute("VMRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultVMRecordType : QueryResultRecordType {
        
        /// <summary>
        ///1.5 none The name of the VM.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DescriptionAttribute("1.5 none The name of the VM.")]
        public string name { get; set; }
        
        /// <summary>
        ///1.5 none The name of the vApp or vApp template that contains this VM.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("containerName")]
        [System.ComponentModel.DescriptionAttribute("1.5 none The name of the vApp or vApp template that contains this VM.")]
        public string containerName { get; set; }
        
        /// <summary>
        ///1.5 none The ID of the vApp or vApp template that contains this VM.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("container")]
        [System.ComponentModel.DescriptionAttribute("1.5 none The ID of the vApp or vApp template that contains this VM.")]
        public string container { get; set; }
        
        /// <summary>
        ///5.7 none The owner of the vApp or vApp template that contains this VM.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("ownerName")]
        [System.ComponentModel.DescriptionAttribute("5.7 none The owner of the vApp or vApp template that contains this VM.")]
        public string ownerName { get; set; }
        
        /// <summary>
        ///5.7 none The ID of the owner of the vApp or vApp template that contains this VM.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("owner")]
        [System.ComponentModel.DescriptionAttribute("5.7 none The ID of the owner of the vApp or vApp template that contains this VM.")]
        public string owner { get; set; }
        
        /// <summary>
        ///36.0 none VDC name
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vdcName")]
        [System.ComponentModel.DescriptionAttribute("36.0 none VDC name")]
        public string vdcName { get; set; }
        
        /// <summary>
        ///1.5 none VDC reference or id
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vdc")]
        [System.ComponentModel.DescriptionAttribute("1.5 none VDC reference or id")]
        public string vdc { get; set; }
        
        /// <summary>
        ///1.5 none The description of this VM.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("description")]
        [System.ComponentModel.DescriptionAttribute("1.5 none The description of this VM.")]
        public string description { get; set; }
        
        /// <summary>
        ///33.0 none VM unique ID within vApp
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vappScopedLocalId")]
        [System.ComponentModel.DescriptionAttribute("33.0 none VM unique ID within vApp")]
        public string vappScopedLocalId { get; set; }
        
        /// <summary>
        ///1.5 none True if the VM belongs to a vApp template.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isVAppTemplate")]
        [System.ComponentModel.DescriptionAttribute("1.5 none True if the VM belongs to a vApp template.")]
        public bool isVAppTemplate { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVAppTemplateSpecified { get; set; }
        
        /// <summary>
        ///1.5 none True if this entity is deleted
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isDeleted")]
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is deleted")]
        public bool isDeleted { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeletedSpecified { get; set; }
        
        /// <summary>
        ///1.5 none Guest operating system
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("guestOs")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Guest operating system")]
        public string guestOs { get; set; }
        
        /// <summary>
        ///36.2 none Detected guest operating system
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("detectedGuestOs")]
        [System.ComponentModel.DescriptionAttribute("36.2 none Detected guest operating system")]
        public string detectedGuestOs { get; set; }
        
        /// <summary>
        ///1.5 none Number of CPUs
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfCpus")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Number of CPUs")]
        public int numberOfCpus { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfCpusSpecified { get; set; }
        
        /// <summary>
        ///1.5 none Memory in MB
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("memoryMB")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Memory in MB")]
        public int memoryMB { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryMBSpecified { get; set; }
        
        /// <summary>
        ///1.5 none Status
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("status")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Status")]
        public string status { get; set; }
        
        /// <summary>
        ///1.5 none If configured, the name of the primary network, otherwise empty.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("networkName")]
        [System.ComponentModel.DescriptionAttribute("1.5 none If configured, the name of the primary network, otherwise empty.")]
        public string networkName { get; set; }
        
        /// <summary>
        ///5.7 none If configured, the HRef of the primary network, otherwise empty.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("network")]
        [System.ComponentModel.DescriptionAttribute("5.7 none If configured, the HRef of the primary network, otherwise empty.")]
        public string network { get; set; }
        
        /// <summary>
        ///5.7 none If configured, the IP Address of the VM on the primary network, otherwise empt
        ///y.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("ipAddress")]
        [System.ComponentModel.DescriptionAttribute("5.7 none If configured, the IP Address of the VM on the primary network, otherwise empt" +
            "y.")]
        public string ipAddress { get; set; }
        
        /// <summary>
        ///1.5 none True if this entity is busy
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isBusy")]
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is busy")]
        public bool isBusy { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified { get; set; }
        
        /// <summary>
        ///1.5 none True if this entity is deployed
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isDeployed")]
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is deployed")]
        public bool isDeployed { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeployedSpecified { get; set; }
        
        /// <summary>
        ///1.5 none True if this entity is in a published catalog
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isPublished")]
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is in a published catalog")]
        public bool isPublished { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPublishedSpecified { get; set; }
        
        /// <summary>
        ///1.5 none Catalog name
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("catalogName")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Catalog name")]
        public string catalogName { get; set; }
        
        /// <summary>
        ///1.5 none Hardware version
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("hardwareVersion")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Hardware version")]
        public int hardwareVersion { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hardwareVersionSpecified { get; set; }
        
        /// <summary>
        ///29.0 none
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vmToolsStatus")]
        [System.ComponentModel.DescriptionAttribute("29.0 none")]
        public string vmToolsStatus { get; set; }
        
        /// <summary>
        ///1.5 none True if this entity is in maintenance mode
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isInMaintenanceMode")]
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is in maintenance mode")]
        public bool isInMaintenanceMode { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isInMaintenanceModeSpecified { get; set; }
        
        /// <summary>
        ///VAPP_AUTO_NATURE none True if the parent vApp is a managed vApp
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isAutoNature")]
        [System.ComponentModel.DescriptionAttribute("VAPP_AUTO_NATURE none True if the parent vApp is a managed vApp")]
        public bool isAutoNature { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAutoNatureSpecified { get; set; }
        
        /// <summary>
        ///5.1 none Storage profile name
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("storageProfileName")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Storage profile name")]
        public string storageProfileName { get; set; }
        
        /// <summary>
        ///31.0 none
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("snapshot")]
        [System.ComponentModel.DescriptionAttribute("31.0 none")]
        public bool snapshot { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool snapshotSpecified { get; set; }
        
        /// <summary>
        ///39.0 none Number of snapshots that exist for the VM
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("numOfSnapshots")]
        [System.ComponentModel.DescriptionAttribute("39.0 none Number of snapshots that exist for the VM")]
        public int numOfSnapshots { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numOfSnapshotsSpecified { get; set; }
        
        /// <summary>
        ///31.0 39.0 none
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("snapshotCreated", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("31.0 39.0 none")]
        public System.DateTime snapshotCreated { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool snapshotCreatedSpecified { get; set; }
        
        /// <summary>
        ///13.0 none GC status of this VM.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("gcStatus")]
        [System.ComponentModel.DescriptionAttribute("13.0 none GC status of this VM.")]
        public string gcStatus { get; set; }
        
        /// <summary>
        ///29.0 none autoUndeployDate
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("autoUndeployDate", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("29.0 none autoUndeployDate")]
        public System.DateTime autoUndeployDate { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoUndeployDateSpecified { get; set; }
        
        /// <summary>
        ///29.0 none autoDeleteDate
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("autoDeleteDate", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("29.0 none autoDeleteDate")]
        public System.DateTime autoDeleteDate { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoDeleteDateSpecified { get; set; }
        
        /// <summary>
        ///29.0 none
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isAutoUndeployNotified")]
        [System.ComponentModel.DescriptionAttribute("29.0 none")]
        public bool isAutoUndeployNotified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAutoUndeployNotifiedSpecified { get; set; }
        
        /// <summary>
        ///29.0 none
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isAutoDeleteNotified")]
        [System.ComponentModel.DescriptionAttribute("29.0 none")]
        public bool isAutoDeleteNotified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAutoDeleteNotifiedSpecified { get; set; }
        
        /// <summary>
        ///33.0 none True if VM is compliant with Compute Policy
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isComputePolicyCompliant")]
        [System.ComponentModel.DescriptionAttribute("33.0 none True if VM is compliant with Compute Policy")]
        public bool isComputePolicyCompliant { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isComputePolicyCompliantSpecified { get; set; }
        
        /// <summary>
        ///33.0 none Vm Sizing Policy
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vmSizingPolicyId")]
        [System.ComponentModel.DescriptionAttribute("33.0 none Vm Sizing Policy")]
        public string vmSizingPolicyId { get; set; }
        
        /// <summary>
        ///33.0 none Vm Placement Policy
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vmPlacementPolicyId")]
        [System.ComponentModel.DescriptionAttribute("33.0 none Vm Placement Policy")]
        public string vmPlacementPolicyId { get; set; }
        
        /// <summary>
        ///34.0 none True if VM is encrypted
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("encrypted")]
        [System.ComponentModel.DescriptionAttribute("34.0 none True if VM is encrypted")]
        public bool encrypted { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryptedSpecified { get; set; }
        
        /// <summary>
        ///34.0 none VM creation date
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("dateCreated", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("34.0 none VM creation date")]
        public System.DateTime dateCreated { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateCreatedSpecified { get; set; }
        
        /// <summary>
        ///34.0 none Total storage allocated to disks, snapshots, and memory of this VM (in MB)
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("totalStorageAllocatedMb")]
        [System.ComponentModel.DescriptionAttribute("34.0 none Total storage allocated to disks, snapshots, and memory of this VM (in MB)")]
        public long totalStorageAllocatedMb { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalStorageAllocatedMbSpecified { get; set; }
        
        /// <summary>
        ///34.0 none True if VMs storage lease has expired. This value is obtained from VMs paren
        ///t vApp (Even for stand-alone VMs whose enclosing vApp is not visible to users).
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isExpired")]
        [System.ComponentModel.DescriptionAttribute("34.0 none True if VMs storage lease has expired. This value is obtained from VMs paren" +
            "t vApp (Even for stand-alone VMs whose enclosing vApp is not visible to users).")]
        public bool isExpired { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isExpiredSpecified { get; set; }
        
        /// <summary>
        ///35.0 none Storage Policy name to be used upon instantiation if this is a template, or n
        ///ull for non-template VMs.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("defaultStoragePolicyName")]
        [System.ComponentModel.DescriptionAttribute("35.0 none Storage Policy name to be used upon instantiation if this is a template, or n" +
            "ull for non-template VMs.")]
        public string defaultStoragePolicyName { get; set; }

        /// <summary>
        ///36.2 none Whether this VM has a vGPU policy attached or tagged to it.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("hasVgpuPolicy")]
        [System.ComponentModel.DescriptionAttribute("36.2 none Whether this VM has a vGPU policy attached or tagged to it.")]
        public bool hasVgpuPolicy { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasVgpuPolicySpecified { get; set; }

        /// <summary>
        ///37.2 none Type of firmware for this VM
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("firmware")]
        [System.ComponentModel.DescriptionAttribute("37.2 none Type of firmware for this VM")]
        public string firmware { get; set; }

        /// <summary>
        ///37.2 none True if TPM device is present for this VM
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("tpmPresent")]
        [System.ComponentModel.DescriptionAttribute("37.2 none True if TPM device is present for this VM")]
        public bool tpmPresent { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpmPresentSpecified { get; set; }

        /// <summary>
        ///38.0 none Replication state of the VM
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("replicationState")]
        [System.ComponentModel.DescriptionAttribute("38.0 none Replication state of the VM")]
        public string replicationState { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("QueryResultVMWProviderVdcRecordType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("1.5 Type for a single providerVdc query result in records format. 1.5 always A single pr" +
        "oviderVdc query result in records format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlRootAttribute("VMWProviderVdcRecord", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class QueryResultVMWProviderVdcRecordType : QueryResultRecordType {
        
        /// <summary>
        ///1.5 none The name of this Provider VDC.
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DescriptionAttribute("1.5 none The name of this Provider VDC.")]
        public string name { get; set; }
        
        /// <summary>
        ///1.5 none True if this entity is enabled
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isEnabled")]
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is enabled")]
        public bool isEnabled { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified { get; set; }
        
        /// <summary>
        ///1.5 none True if this entity is deleted
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isDeleted")]
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is deleted")]
        public bool isDeleted { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeletedSpecified { get; set; }
        
        /// <summary>
        ///1.5 5.5 31.0 none vCpu rating in Mhz
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vcpuRatingMhz")]
        [System.ComponentModel.DescriptionAttribute("1.5 5.5 31.0 none vCpu rating in Mhz")]
        public int vcpuRatingMhz { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vcpuRatingMhzSpecified { get; set; }
        
        /// <summary>
        ///1.5 none CPU used in Mhz
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("cpuUsedMhz")]
        [System.ComponentModel.DescriptionAttribute("1.5 none CPU used in Mhz")]
        public long cpuUsedMhz { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuUsedMhzSpecified { get; set; }
        
        /// <summary>
        ///1.5 none CPU limit in Mhz
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("cpuLimitMhz")]
        [System.ComponentModel.DescriptionAttribute("1.5 none CPU limit in Mhz")]
        public long cpuLimitMhz { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuLimitMhzSpecified { get; set; }
        
        /// <summary>
        ///1.5 none CPU allocation in Mhz
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("cpuAllocationMhz")]
        [System.ComponentModel.DescriptionAttribute("1.5 none CPU allocation in Mhz")]
        public long cpuAllocationMhz { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuAllocationMhzSpecified { get; set; }
        
        /// <summary>
        ///1.5 none Memory used in MB
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("memoryUsedMB")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Memory used in MB")]
        public long memoryUsedMB { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryUsedMBSpecified { get; set; }
        
        /// <summary>
        ///1.5 none Memory limit in MB
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("memoryLimitMB")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Memory limit in MB")]
        public long memoryLimitMB { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryLimitMBSpecified { get; set; }
        
        /// <summary>
        ///1.5 none Memory allocation in MB
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("memoryAllocationMB")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Memory allocation in MB")]
        public long memoryAllocationMB { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryAllocationMBSpecified { get; set; }
        
        /// <summary>
        ///1.5 none Storage used in MB
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("storageUsedMB")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Storage used in MB")]
        public long storageUsedMB { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageUsedMBSpecified { get; set; }
        
        /// <summary>
        ///1.5 none Storage limit in MB
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("storageLimitMB")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Storage limit in MB")]
        public long storageLimitMB { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageLimitMBSpecified { get; set; }
        
        /// <summary>
        ///1.5 none Storage allocation in MB
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("storageAllocationMB")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Storage allocation in MB")]
        public long storageAllocationMB { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageAllocationMBSpecified { get; set; }
        
        /// <summary>
        ///1.5 none Number of datastores
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfDatastores")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Number of datastores")]
        public int numberOfDatastores { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDatastoresSpecified { get; set; }
        
        /// <summary>
        ///1.5 none Number of vDCs
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfVdcs")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Number of vDCs")]
        public int numberOfVdcs { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfVdcsSpecified { get; set; }
        
        /// <summary>
        ///35.0 none vcName
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vcName")]
        [System.ComponentModel.DescriptionAttribute("35.0 none vcName")]
        public string vcName { get; set; }
        
        /// <summary>
        ///1.5 none True if this entity is busy
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isBusy")]
        [System.ComponentModel.DescriptionAttribute("1.5 none True if this entity is busy")]
        public bool isBusy { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified { get; set; }
        
        /// <summary>
        ///1.5 none Status
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("status")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Status")]
        public string status { get; set; }
        
        /// <summary>
        ///1.5 none
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfResourcePools")]
        [System.ComponentModel.DescriptionAttribute("1.5 none")]
        public int numberOfResourcePools { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfResourcePoolsSpecified { get; set; }
        
        /// <summary>
        ///5.1 none Number of storage profiles
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("numberOfStorageProfiles")]
        [System.ComponentModel.DescriptionAttribute("5.1 none Number of storage profiles")]
        public int numberOfStorageProfiles { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfStorageProfilesSpecified { get; set; }
        
        /// <summary>
        ///35.0 none
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("computeProviderScope")]
        [System.ComponentModel.DescriptionAttribute("35.0 none")]
        public string computeProviderScope { get; set; }
        
        /// <summary>
        ///35.0 none True if this entity is Kubernetes enabled
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isKubernetesEnabled")]
        [System.ComponentModel.DescriptionAttribute("35.0 none True if this entity is Kubernetes enabled")]
        public bool isKubernetesEnabled { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isKubernetesEnabledSpecified { get; set; }
        
        /// <summary>
        ///35.2 none The type of the network pool that backs this provider vdc
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("networkProviderType")]
        [System.ComponentModel.DescriptionAttribute("35.2 none The type of the network pool that backs this provider vdc")]
        public string networkProviderType { get; set; }

        /// <summary>
        ///36.2 none True if this entity is GPU enabled
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isGpuEnabled")]
        [System.ComponentModel.DescriptionAttribute("36.2 none True if this entity is GPU enabled")]
        public bool isGpuEnabled { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isGpuEnabledSpecified { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("RangesType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Set of range of integer values.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    public class RangesType : VCloudExtensibleType {
        
        private System.Collections.ObjectModel.Collection<RangeType> _range;
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Range")]
        public System.Collections.ObjectModel.Collection<RangeType> Range {
            get {
                return this._range;
            }
            set {
                this._range = value;
            }
        }
        
        public RangesType() {
            this._range = new System.Collections.ObjectModel.Collection<RangeType>();
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("RangeType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Range of integer values.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    public class RangeType : VCloudExtensibleType {
        
        private int _beginField;
        
        private int _endField;
        
        /// <summary>
        ///none First value of range. true
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("begin")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none First value of range. true")]
        public int begin {
            get {
                return this._beginField;
            }
            set {
                this._beginField = value;
            }
        }
        
        /// <summary>
        ///none Last value of range. true
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute("end")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none Last value of range. true")]
        public int end {
            get {
                return this._endField;
            }
            set {
                this._endField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("RasdItemsListType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents a list of RASD items specifying a group of related DMTF Resource Allocati" +
        "on Setting Data properties of this virtual machine.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlRootAttribute("RasdItemsList", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class RasdItemsListType : ResourceType {
        
        private System.Collections.ObjectModel.Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.RASD_Type> _item;
        
        [System.Xml.Serialization.XmlElementAttribute("Item")]
        [System.ComponentModel.DescriptionAttribute("always An individual RASD item. false")]
        public System.Collections.ObjectModel.Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.RASD_Type> Item {
            get {
                return this._item;
            }
            set {
                this._item = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemSpecified {
            get {
                return ((this.Item != null) 
                            && (this.Item.Count != 0));
            }
        }
        
        public RasdItemsListType() {
            this._item = new System.Collections.ObjectModel.Collection<EvteTo.vCloud.Api.Schema.Ovf.Envelope.RASD_Type>();
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute("RecomposeVAppParamsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("1.0 Parameters for a recompose vApp request.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlRootAttribute("RecomposeVAppParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class RecomposeVAppParamsType : ComposeVAppParamsType {
        
        private System.Collections.ObjectModel.Collection<ReferenceType> _deleteItem;

        private System.Collections.ObjectModel.Collection<VmType> _reconfigureItem;

        [System.Xml.Serialization.XmlElementAttribute("DeleteItem")]
        [System.ComponentModel.DescriptionAttribute("always Reference to a Vm to be deleted during recomposition. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> DeleteItem {
            get {
                return this._deleteItem;
            }
            set {
                this._deleteItem = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeleteItemSpecified {
            get {
                return ((this.DeleteItem != null) 
                            && (this.DeleteItem.Count != 0));
            }
        }
        
        public RecomposeVAppParamsType() {
            this._deleteItem = new System.Collections.ObjectModel.Collection<ReferenceType>();
            this._reconfigureItem = new System.Collections.ObjectModel.Collection<VmType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("ReconfigureItem")]
        [System.ComponentModel.DescriptionAttribute("always Existing Vm to be reconfigured during recomposition. false")]
        public System.Collections.ObjectModel.Collection<VmType> ReconfigureItem {
            get {
                return this._reconfigureItem;
            }
            set {
                this._reconfigureItem = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReconfigureItemSpecified {
            get {
                return ((this.ReconfigureItem != null) 
                            && (this.ReconfigureItem.Count != 0));
            }
        }
    }
    
    
    [System.Xml.Serialization.XmlRootAttribute("Reference", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("0.9 A reference to a resource. Contains an href attribute and optional name and type at" +
        "tributes.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    public class Reference : ReferenceType {
    }
    
    [System.Xml.Serialization.XmlRootAttribute("References", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Container for query results returned in references format.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    public class References : ReferencesType {
    }
}

#pragma warning restore 1591
