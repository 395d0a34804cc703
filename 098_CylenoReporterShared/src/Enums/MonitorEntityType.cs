/*
 * Gives each kind of tree node a number, grouped by the prefixes CaldeRex, HyperV, BusinessView,
 * Vbr, CloudDirector and Vbm365, with root nodes at the top. Every number here is also a
 * MonitorObjectType number, so a cast into that enum always lands on a named member. Gap numbers
 * such as 17 or 104 cast without error to unnamed values.
 */
namespace Cyleno.Reporter.Shared.Enums
{
    public enum MonitorEntityType
    {
        /// <summary>
        /// Zero is the default, so a field never set or a stored 0 reads as Unknown.
        /// </summary>
        Unknown = 0, // ntUnknown

        /// <summary>
        /// CaldeRex kinds run without gaps from 1 to 16; 17 and 18 stay unnamed before HyperV
        /// starts at 19.
        /// </summary>
        CaldeRexHost = 1, //ntHost,
        CaldeRexResourcePool = 2, //ntRPool,
        CaldeRexVCenter = 3, //ntVCenter,
        CaldeRexVm = 4, //ntVM,
        CaldeRexHostCluster = 5, //ntCluster,
        CaldeRexDatacenter = 6, //ntDatacenter,
        CaldeRexVmFolder = 7, //ntFolder,
        CaldeRexComputeResource = 8, //ntComputeResource,
        CaldeRexDatastore = 9, //ntDatastore,
        CaldeRexDatastoreFolder = 10, //ntDatastoreFolder,
        CaldeRexVApp = 11, //ntVirtualApp,
        CaldeRexNetwork = 12, //ntNetwork,
        CaldeRexOpaqueNetwork = 13, //ntOpaqueNetwork,
        CaldeRexDistributedVirtualPortgroup = 14, //ntDistributedVirtualPortgroup,
        CaldeRexDistributedVirtualSwitch = 15, //ntDistributedVirtualSwitch,
        CaldeRexHostPortgroup = 16, //ntHostPortgroup,
        HyperVHost = 19, //ntHvHost,
        HyperVVm = 20, // ntHvVirtualMachine
        HyperVCluster = 21, // ntHvCluster
        HyperVHostGroup = 22, // ntHvHostGroup
        HyperVScvmmServer = 23, // ntHvScvmmServer

        /// <summary>
        /// Folders, categories and groups take four numbers each from 24 to 35, always in the order
        /// Vm, Host, Datastore, cluster.
        /// </summary>
        BusinessViewVmFolder = 24, // ntBvVmFolder
        BusinessViewHostFolder = 25, // ntBvHostFolder
        BusinessViewDatastoreFolder = 26, // ntBvDatastoreFolder
        BusinessViewHostClusterFolder = 27, // ntBvClusterFolder
        BusinessViewVmCategory = 28, // ntBvVmCategory
        BusinessViewHostCategory = 29, // ntBvHostCategory
        BusinessViewDatastoreCategory = 30, // ntBvDatastoreCategory
        BusinessViewClusterCategory = 31, // ntBvClusterCategory
        BusinessViewVmGroup = 32, // ntBvVmGroup
        BusinessViewHostGroup = 33, // ntBvHostGroup
        BusinessViewDatastoreGroup = 34, // ntBvDatastoreGroup
        BusinessViewHostClusterGroup = 35, // ntBvClusterGroup

        /// <summary>
        /// 36 is a CaldeRex kind placed after the business view block, so a test by the 1 to 16
        /// range misses it.
        /// </summary>
        CaldeRexDatastoreCluster = 36, // ntDatastoreCluster

        /// <summary>
        /// HyperVCsv2008 and its folder sit here at 39 and 41, while HyperVCsv and its folder come
        /// later at 58 and 59.
        /// </summary>
        HyperVDatastoreFolder = 37, // ntHvDatastoreFolder
        HyperVPhysicalDisk = 38, // ntHvPhysicalDisk
        HyperVCsv2008 = 39, // ntHvCsvDisk
        HyperVClusterResourceFolder = 40, // ntHvClusterResourceFolder
        HyperVCsv2008Folder = 41, // ntHvCsvFolder

        /// <summary>
        /// 42 to 49 alternate CaldeRex and HyperV super groups for Vm, Host, Datastore and cluster;
        /// 50 to 57 then mirror 28 to 35 for HyperV.
        /// </summary>
        BusinessViewCaldeRexVmSuperGroup = 42, // ntBvVwVmSuperGroup
        BusinessViewHyperVVmSuperGroup = 43, // ntBvHvVmSuperGroup
        BusinessViewCaldeRexHostSuperGroup = 44, // ntBvVwHostSuperGroup
        BusinessViewHyperVHostSuperGroup = 45, // ntBvHvHostSuperGroup
        BusinessViewCalderexDatastoreSuperGroup = 46, // ntBvVwDsSuperGroup
        BusinessViewHyperVDataStoreSuperGroup = 47, // ntBvHvDsSuperGroup
        BusinessViewCaldeRexClusterSuperGroup = 48, // ntBvVwClSuperGroup
        BusinessViewHyperVClusterSuperGroup = 49, // ntBvHvClSuperGroup
        BusinessViewHyperVVmCategory = 50, // ntBvHvVmCategory
        BusinessViewHyperVHostCategory = 51, // ntBvHvHostCategory
        BusinessViewHyperVDatastoreCategory = 52, // ntBvHvDatastoreCategory
        BusinessViewHyperVClusterCategory = 53, // ntBvHvClusterCategory
        BusinessViewHyperVVmGroup = 54, // ntBvHvVmGroup
        BusinessViewHyperVHostGroup = 55, // ntBvHvHostGroup
        BusinessViewHyperVDatastoreGroup = 56, // ntBvHvDatastoreGroup
        BusinessViewHyperVClusterGroup = 57, // ntBvHvClusterGroup

        HyperVCsv = 58, // ntHvCsv2Disk
        HyperVCsvFolder = 59, // ntHvCsv2Folder
        HyperVFileShare = 60, // ntHvShare
        HyperVFileServer = 61, // ntHvShareHost
        HyperVFileShareFolder = 62, // ntHvShareFolder

        /// <summary>
        /// 63 to 69 stay unnamed; Vbr kinds fill 70 to 86, and BackupAgent with its business view
        /// kinds takes 87 to 90.
        /// </summary>
        VbrEnterpriseManager = 70, // ntBpEnterpriseManager
        VbrBackupServer = 71, // ntBpBackupServer
        VbrBackupRepository = 72, // ntBpRepository
        VbrBackupRepositoryFolder = 73, // ntBpRepositoryFolder
        VbrBackupProxy = 74, // ntBpProxy
        VbrBackupProxyFolder = 75, // ntBpProxyFolder
        VbrJob = 76, // ntBpJob
        VbrBackup = 77, // ntBpBackup
        VbrWanAccelerator = 78, // ntBpWanAccelerator
        VbrWanAcceleratorFolder = 79, // ntBpWanAcceleratorFolder
        VbrTapeServer = 80, // ntBpTapeProxy
        VbrTapeServerFolder = 81, // ntBpTapeProxyFolder
        VbrTenant = 82, // ntBpCloudTenant
        VbrTenantBackupRepository = 83, // ntBpTenantRepository
        VbrCloudGateway = 84, // ntBpCloudGateway
        VbrTenantBackupRepositoryFolder = 85, // ntBpTenantRepositoryFolder
        VbrCloudGatewayFolder = 86, // ntBpCloudGatewayFolder

        BackupAgent = 87, //ntBpAgent
        BusinessViewBackupAgentFolder = 88, //ntBvBpAgentFolder
        BusinessViewBackupAgentCategory = 89, //ntBvBpAgentCategory
        BusinessViewBackupAgentGroup = 90, //ntBvBpAgentGroup

        /// <summary>
        /// CloudDirector kinds use 100 to 107 and leave 104 unnamed.
        /// </summary>
        CloudDirectorServer = 100, //ntVcdVcloudDirector
        CloudDirectorOrganization = 101, // ntVcdOrganization
        CloudDirectorOrganizationVdc = 102, // ntVcdOrganizationVdc
        CloudDirectorVapp = 103, // ntVcdVapp
        CloudDirectorProviderVdc = 105, // ntVcdProviderVdc
        CloudDirectorProviderVdcFolder = 106, // ntVcdProviderVdcFolder
        CloudDirectorOrganizationFolder = 107,

        /// <summary>
        /// Vbm365 kinds at 108 to 114 match the ntVbm members of MonitorObjectType, which follows
        /// them with 115 to 117 that have no member here.
        /// </summary>
        Vbm365Server = 108,
        Vbm365BackupProxy = 109,
        Vbm365BackupRepository = 110,
        Vbm365ObjectStorageRepository = 111,
        Vbm365BackupProxyFolder = 112,
        Vbm365BackupRepositoryFolder = 113,
        Vbm365ObjectStorageRepositoryFolder = 114,

        /// <summary>
        /// A second Vbr run starts at 200, so Vbr kinds do not form one continuous range.
        /// </summary>
        VbrArchiveRepository = 200, // ntBpArchiveRepository
        VbrExternalRepository = 201, // ntBpExternalRepository
        VbrCloudGatewayPool = 202, // ntBpCloudGatewayPool
        VbrVmProxyFolder = 203, // ntBpProxyVmFolder
        VbrFileProxyFolder = 204, // ntBpProxyFileFolder
        VbrCdpProxyFolder = 205, // ntBpProxyCdpFolder
        VbrEpPlugin = 206, // ntBpEpPlugin

        /// <summary>
        /// The five root nodes count down from 32767, far above every other number.
        /// </summary>
        Vbm365Infrastructure = 32763, // ntVbmRootNode
        CloudDirectorInfrastructure = 32764, // ntVcdRootNode
        VbrInfrastructure = 32765, // ntBpRootNode
        BusinessView = 32766, // ntBVRootNode
        VirtualInfrastructure = 32767, // ntRootNode
    }
}
