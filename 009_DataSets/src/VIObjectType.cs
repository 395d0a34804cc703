#pragma warning disable 1591

namespace DataSets
{
    /// <summary>
    /// Kinds of monitored objects. Members are listed in descending value order rather than
    /// ascending, so a new kind goes just above TYPE_MAX at the next free number, as
    /// BackupCapacityStorage does. Values are explicit, so reordering the list changes nothing, but
    /// renumbering a member changes what every stored integer means.
    /// </summary>
    public enum VIObjectType
    {
        /// <summary>
        /// Values 168 and 169 are the highest listed before BackupCapacityStorage at the bottom,
        /// which holds 170.
        /// </summary>
        BackupArchiveStorage = 169,
        BackupArchiveIndex = 168,
        BackupEpPlugin = 167,
        VbmOrganization = 166,
        Vbm = 165,
        VbmServer = 164,
        BackupRestorePointChunk = 163,
        /// <summary>
        /// A two-letter prefix name, kept as it stands; its value 162 sits in the backup object
        /// range with the others.
        /// </summary>
        BObject = 162,
        BackupSessionTask = 161,
        BackupJobSession = 160,
        BackupExpInfrastructure = 159,
        BackupAgentRestorePoint = 158,
        BackupNxPolicy = 157,
        BackupNxVmRestorePoint = 156,
        BackupNxBackup = 155,
        BackupNxRepository = 154,
        BackupNxVmPolicySession = 153,
        BackupNxPolicySession = 152,
        BackupNxVM = 151,
        BackupVmRestorePoint = 150,
        BackupRestorePoint = 149,
        VmwTagCategory = 148,
        HostSerialAttachedHba = 147,
        BpProtectedComputersGroup = 146,
        BpAgent = 145,
        BackupTenantRepository = 144,
        BackupTapeProxy = 143,
        WANAccelerator = 142,
        LocationType = 141,
        BackupTapeServer = 140,
        ExternalIp = 139,
        BackupCloudGateway = 138,
        BackupCloudTenant = 137,
        BackupTapeLibrary = 136,
        VmwTag = 135,
        BackupHostVCD = 134,
        /// <summary>
        /// The vCloud_ members occupy the contiguous block 122 to 133, so a range check on that
        /// block would cover exactly these names.
        /// </summary>
        vCloud_VC = 133,
        vCloud_vAppTemplate = 132,
        vCloud_NetworkPool = 131,
        vCloud_User = 130,
        vCloud_Catalog = 129,
        vCloud_VirtualMachine = 128,
        vCloud_vApp = 127,
        vCloud_VCD = 126,
        vCloud_ProviderVdcRoot = 125,
        vCloud_ProviderVdc = 124,
        vCloud_OrganizationVdc = 123,
        vCloud_Organization = 122,
        BackupHostScvmm = 121,
        BackupHostHvCluster = 120,
        BackupHostHvServer = 119,
        BackupHostEsxi = 118,
        BackupHostVC = 117,
        BackupHostEsx = 116,
        HV_Share = 115,
        HV_ShareHost = 114,
        BackupLicense = 113,
        BackupHost = 112,
        BackupVmInBackup = 111,
        BackupObjectInJob = 110,
        Backup = 109,
        BackupBackup = 108,
        BackupVM = 107,
        BackupJob = 106,
        BackupPowerServer = 105,
        BackupRepository = 104,
        BackupProxy = 103,
        BackupEnterpriseManager = 102,
        /// <summary>
        /// BackupServer at 101 starts the backup object values, which run upward to 170 with
        /// vCloud, tag, location and WAN entries mixed in.
        /// </summary>
        BackupServer = 101,
        /// <summary>
        /// The HV_ members from 87 to 100 are one contiguous block; HV_ShareHost and HV_Share at
        /// 114 and 115 fall outside it, so a range test on 87..100 misses them.
        /// </summary>
        HV_ClusterDisk = 100,
        HV_HostNetworkAdapter = 99,
        HV_HostNetwork = 98,
        HV_ClusterNetwork = 97,
        HV_VMNetwork = 96,
        HV_LogicalDisk = 95,
        HV_DiskPartition = 94,
        HV_Storage = 93,
        StoragePod = 92,
        HV_VirtualDrive = 91,
        HV_VirtualMachine = 90,
        HV_FailoverCluster = 89,
        HV_Host = 88,
        HV_HostGroup = 87,
        SCVMMServer = 86,
        HostFolder = 85,
        NetworkFolder = 84,
        VirtualMachineFolder = 83,
        DatastoreFolder = 82,
        UplinkPortgroup = 81,
        /// <summary>
        /// The BV_ members are not contiguous: 65, 66, 77, 78 and 80 are interleaved with other
        /// kinds.
        /// </summary>
        BV_DashboardInfo = 80,
        Snapshot = 79,
        BV_ServerInfo = 78,
        BV_Rule = 77,
        Baseline = 76,
        HostPlugStoreTopologyTarget = 75,
        HostPlugStoreTopologyPlugin = 74,
        HostPlugStoreTopologyPath = 73,
        HostPlugStoreTopologyDevice = 72,
        HostPlugStoreTopologyAdapter = 71,
        HostPlugStoreTopology = 70,
        License = 69,
        DatastoreUsage = 68,
        BusinessView = 67,
        BV_Group = 66,
        BV_Category = 65,
        HostProfile = 64,
        DistributedVirtualPort = 63,
        DistributedVirtualPortgroup = 62,
        DistributedVirtualSwitch = 61,
        VAppEntityConfigInfo = 60,
        VAppPropertyInfo = 59,
        VAppOvfSectionInfo = 58,
        VAppProductInfo = 57,
        VirtualApp = 56,
        User = 55,
        Privilege = 54,
        Role = 53,
        DatastoreSummary = 52,
        DatastoreInfo = 51,
        HostInternetScsiHbaIPProperties = 50,
        HostInternetScsiHbaIPCapabilities = 49,
        HostInternetScsiHbaDiscoveryProperties = 48,
        HostInternetScsiHbaDiscoveryCapabilities = 47,
        HostInternetScsiHbaSendTarget = 46,
        HostInternetScsiHbaAuthenticationProperties = 45,
        HostInternetScsiHbaAuthenticationCapabilities = 44,
        HostTargetTransport = 43,
        HostMultipathInfoLogicalUnitPolicy = 42,
        HostMultipathInfoLogicalUnit = 41,
        HostNasVolume = 40,
        HostVmfsVolume = 39,
        HostMountInfo = 38,
        HostScsiDiskPartition = 37,
        HostFileSystemMountInfo = 36,
        HostScsiTopologyLun = 35,
        HostScsiTopologyTarget = 34,
        HostScsiTopologyInterface = 33,
        MultiPathInfo = 32,
        SCSITopology = 31,
        FileSystemVolumeInfo = 30,
        Permission = 29,
        HostFibreChannelHba = 28,
        HostBlockHba = 27,
        ESX = 26,
        VI = 25,
        VMFile = 24,
        CustomAttribute = 23,
        HostMultipathInfoPath = 22,
        VirtualDisk = 21,
        OrphanedVirtualMachine = 20,
        VC = 19,
        NetworkDisconnected = 18,
        RootResourcePool = 17,
        ServiceNic = 16,
        ClusterComputeResource = 15,
        Folder = 14,
        Datacenter = 13,
        HostInternetScsiHba = 12,
        HostParallelScsiHba = 11,
        HostScsiDisk = 10,
        Network = 9,
        VMKernel = 8,
        ServiceConsole = 7,
        PhysicalNic = 6,
        HostVirtualSwitch = 5,
        ResourcePool = 4,
        VirtualMachine = 3,
        HostSystem = 2,
        Storage = 1,
        /// <summary>
        /// Zero is a real member here, so a default-initialized VIObjectType field reads as
        /// SharedStorage and cannot signal "not set".
        /// </summary>
        SharedStorage = 0,
        /// <summary>
        /// Added out of order after Storage and SharedStorage; the value 170 is what matters, not
        /// the position in the list.
        /// </summary>
        BackupCapacityStorage = 170,
        /// <summary>
        /// The names later versions give to types listed above, under the same values: callers use
        /// both spellings. (A value's ToString gives one of its names.)
        /// </summary>
        Datastore = Storage,
        Host = HostSystem,
        Cluster = ClusterComputeResource,
        vApp = VirtualApp,
        DistributedSwitch = DistributedVirtualSwitch,
        DistributedPortGroup = DistributedVirtualPortgroup,
        DatastoreCluster = StoragePod,
        VirtualCenterServer = VC,
        /// <summary>
        /// One past the highest member, 171, usable as a count or array size for lookups indexed by
        /// object type. It must stay one above the largest member whenever a new kind is added.
        /// </summary>
        TYPE_MAX=171,
    }
}

#pragma warning restore 1591
