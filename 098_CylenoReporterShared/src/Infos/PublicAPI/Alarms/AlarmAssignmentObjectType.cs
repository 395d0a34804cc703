/*
 * Numbers every kind of object an alarm can be assigned to, so one int value can name a host, VM,
 * backup component, cloud director item or business view grouping. The narrower object-type enums
 * reuse these numbers for their own subsets, so a cast from one to another keeps its meaning only
 * where both declare the value.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms
{
    public enum AlarmAssignmentObjectType
    {
        /// <summary>
        /// Unknown is 0, so default(AlarmAssignmentObjectType) and any unset field read as Unknown.
        /// </summary>
        Unknown = 0,
        CaldeRexHost = 1,
        CaldeRexResourcePool = 2,
        CaldeRexVCenter = 3,
        CaldeRexVm = 4,
        CaldeRexHostCluster = 5,
        CaldeRexDatacenter = 6,
        CaldeRexVmFolder = 7,
        /// <summary>
        /// No member is 8, so the numbering jumps from 7 to 9; an int 8 still casts to this enum,
        /// but Enum.IsDefined returns false for it.
        /// </summary>
        CaldeRexDatastore = 9,
        CaldeRexDatastoreFolder = 10,
        CaldeRexVApp = 11,
        CaldeRexNetwork = 12,
        CaldeRexOpaqueNetwork = 13,
        CaldeRexDistributedVirtualPortgroup = 14,
        CaldeRexDistributedVirtualSwitch = 15,
        CaldeRexHostPortgroup = 16,
        /// <summary>
        /// HyperV members start at 19 and keep the numbers HyperVObjectType uses, for example Host
        /// 19 and Vm 20.
        /// </summary>
        HyperVHost = 19,
        HyperVVm = 20,
        HyperVCluster = 21,
        HyperVHostGroup = 22,
        ScvmmServer = 23,
        BusinessViewVmFolder = 24,
        BusinessViewHostFolder = 25,
        BusinessViewDatastoreFolder = 26,
        BusinessViewHostClusterFolder = 27,
        /// <summary>
        /// The category and group members share their numbers with BusinessViewCategoryType and
        /// BusinessViewGroupType, for example BusinessViewVmCategory 28 here and CaldeRexVm 28
        /// there.
        /// </summary>
        BusinessViewVmCategory = 28,
        BusinessViewHostCategory = 29,
        BusinessViewDatastoreCategory = 30,
        BusinessViewClusterCategory = 31,
        BusinessViewVmGroup = 32,
        BusinessViewHostGroup = 33,
        BusinessViewDatastoreGroup = 34,
        BusinessViewHostClusterGroup = 35,
        CaldeRexDatastoreCluster = 36,
        HyperVDatastoreFolder = 37,
        HyperVPhysicalDisk = 38,
        HyperVCsv2008 = 39,
        HyperVClusterResourceFolder = 40,
        HyperVCsv2008Folder = 41,
        BusinessViewCaldeRexVmRootGroup = 42,
        BusinessViewHyperVVmRootrGroup = 43,
        BusinessViewCaldeRexHostRootGroup = 44,
        BusinessViewHyperVHostRootGroup = 45,
        BusinessViewCalderexDatastoreRootGroup = 46,
        BusinessViewHyperVDataStoreRootGroup = 47,
        BusinessViewCaldeRexClusterRootGroup = 48,
        BusinessViewHyperVClusterRootGroup = 49,
        BusinessViewHyperVVmCategory = 50,
        BusinessViewHyperVHostCategory = 51,
        BusinessViewHyperVDatastoreCategory = 52,
        BusinessViewHyperVClusterCategory = 53,
        BusinessViewHyperVVmGroup = 54,
        BusinessViewHyperVHostGroup = 55,
        BusinessViewHyperVDatastoreGroup = 56,
        BusinessViewHyperVClusterGroup = 57,
        HyperVCsv = 58,
        HyperVCsvFolder = 59,
        HyperVFileShare = 60,
        HyperVFileServer = 61,
        HyperVFileShareFolder = 62,
        /// <summary>
        /// The Vbr block from 70 to 86 matches VbrObjectType by number, but VbrObjectType has no
        /// 82, and its 83 is named CloudRepository.
        /// </summary>
        VbrEnterpriseManager = 70,
        VbrBackupServer = 71,
        VbrBackupRepository = 72,
        VbrBackupRepositoryFolder = 73,
        VbrBackupProxy = 74,
        VbrBackupProxyFolder = 75,
        VbrJob = 76,
        VbrBackup = 77,
        VbrWanAccelerator = 78,
        VbrWanAcceleratorFolder = 79,
        VbrTapeServer = 80,
        VbrTapeServerFolder = 81,
        VbrTenant = 82,
        VbrTenantBackupRepository = 83,
        VbrCloudGateway = 84,
        VbrTenantBackupRepositoryFolder = 85,
        VbrCloudGatewayFolder = 86,
        BackupAgent = 87,
        BusinessViewBackupAgentFolder = 88,
        BusinessViewBackupAgentCategory = 89,
        BusinessViewBackupAgentGroup = 90,
        /// <summary>
        /// 100 to 107 match CloudDirectorObjectType; 104 is declared in neither enum.
        /// </summary>
        CloudDirectorServer = 100,
        CloudDirectorOrganization = 101,
        CloudDirectorOrganizationVdc = 102,
        CloudDirectorVapp = 103,
        CloudDirectorProviderVdc = 105,
        CloudDirectorProviderVdcFolder = 106,
        CloudDirectorOrganizationFolder = 107,
        Vb365Server = 108,
        Vb365BackupProxy = 109,
        Vb365BackupRepository = 110,
        Vb365ObjectStorageRepository = 111,
        Vb365BackupProxyFolder = 112,
        Vb365BackupRepositoryFolder = 113,
        Vb365ObjectStorageRepositoryFolder = 114,
        VbrArchiveRepository = 200,
        VbrExternalRepository = 201,
        VbrCloudGatewayPool = 202,
        VbrVmProxyFolder = 203,
        VbrFileProxyFolder = 204,
        VbrCdpProxyFolder = 205,
        /// <summary>
        /// The scope values run from 32763 to 32767, the top of the 16-bit signed range; 32764,
        /// 32765 and 32767 recur with the same numbers in the narrower enums.
        /// </summary>
        Vbm365Infrastructure = 32763,
        CloudDirectorInfrastructure = 32764,
        VbrInfrastructure = 32765,
        BusinessView = 32766,
        VirtualInfrastructure = 32767,
    }
}
