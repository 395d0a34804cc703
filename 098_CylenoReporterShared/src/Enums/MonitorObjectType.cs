/*
 * The same node numbering under nt-prefixed names, with two extra names on existing numbers and
 * three business view kinds at 115 to 117 that MonitorEntityType lacks.
 */
namespace Cyleno.Reporter.Shared.Enums
{
    public enum MonitorObjectType
    {
        /// <summary>
        /// ntUnknown is 0, the default, so an unset field reads as it.
        /// </summary>
        ntUnknown = 0,

        ntHost = 1,
        ntRPool = 2,
        ntVCenter = 3,
        ntVM = 4,
        ntCluster = 5,
        ntDatacenter = 6,
        ntFolder = 7,
        ntComputeResource = 8,
        ntDatastore = 9,
        ntDatastoreFolder = 10,
        ntVirtualApp = 11,
        ntNetwork = 12,
        ntOpaqueNetwork = 13,
        ntDistributedVirtualPortgroup = 14,
        ntDistributedVirtualSwitch = 15,
        ntHostPortgroup = 16,

        ntHvHost = 19,
        ntHvVirtualMachine = 20,
        ntHvCluster = 21,
        ntHvHostGroup = 22,
        ntHvScvmmServer = 23,

        ntBvVmFolder = 24,
        ntBvHostFolder = 25,
        ntBvDatastoreFolder = 26,
        ntBvClusterFolder = 27,
        ntBvVmCategory = 28,
        ntBvHostCategory = 29,
        ntBvDatastoreCategory = 30,
        ntBvClusterCategory = 31,
        ntBvVmGroup = 32,
        ntBvHostGroup = 33,
        ntBvDatastoreGroup = 34,
        ntBvClusterGroup = 35,

        ntDatastoreCluster = 36,

        ntHvDatastoreFolder = 37,
        ntHvPhysicalDisk = 38,
        ntHvCsvDisk = 39,
        ntHvClusterResourceFolder = 40,
        ntHvCsvFolder = 41,

        ntBvVwVmSuperGroup = 42,
        ntBvHvVmSuperGroup = 43,
        ntBvVwHostSuperGroup = 44,
        ntBvHvHostSuperGroup = 45,
        ntBvVwDsSuperGroup = 46,
        ntBvHvDsSuperGroup = 47,
        ntBvVwClSuperGroup = 48,
        ntBvHvClSuperGroup = 49,
        ntBvHvVmCategory = 50,
        ntBvHvHostCategory = 51,
        ntBvHvDatastoreCategory = 52,
        ntBvHvClusterCategory = 53,
        ntBvHvVmGroup = 54,
        ntBvHvHostGroup = 55,
        ntBvHvDatastoreGroup = 56,
        ntBvHvClusterGroup = 57,

        ntHvCsv2Disk = 58,
        ntHvCsv2Folder = 59,

        ntHvShare = 60,
        ntHvShareHost = 61,
        ntHvShareFolder = 62,

        /// <summary>
        /// ntBpBase_ shares 70 with ntBpEnterpriseManager; with two names on one number,
        /// Enum.ToString may return either name for 70, while parsing either name gives 70.
        /// </summary>
        ntBpBase_ = 70,
        /// <summary>
        /// ntBpGap_ likewise shares 200 with ntBpArchiveRepository, where the second Bp run begins.
        /// </summary>
        ntBpGap_ = 200,
        ntBpEnterpriseManager = 70,
        ntBpBackupServer = 71,
        ntBpRepository = 72,
        ntBpRepositoryFolder = 73,
        ntBpProxy = 74,
        ntBpProxyFolder = 75,
        ntBpJob = 76,
        ntBpBackup = 77,
        ntBpWanAccelerator = 78,
        ntBpWanAcceleratorFolder = 79,
        ntBpTapeProxy = 80,
        ntBpTapeProxyFolder = 81,
        ntBpCloudTenant = 82,
        ntBpTenantRepository = 83,
        ntBpCloudGateway = 84,
        ntBpTenantRepositoryFolder = 85,
        ntBpCloudGatewayFolder = 86,
        /// <summary>
        /// The first Bp run ends here at 87; the numbers up to 90 belong to the ntBvBpAgent kinds
        /// declared further down.
        /// </summary>
        ntBpAgent = 87,
        ntBpArchiveRepository = 200,
        ntBpExternalRepository = 201,
        ntBpCloudGatewayPool = 202,
        ntBpProxyVmFolder = 203,
        ntBpProxyFileFolder = 204,
        ntBpProxyCdpFolder = 205,
        ntBpEpPlugin = 206,

        /// <summary>
        /// Declared after the 200s, these three still take 88 to 90 between ntBpAgent and
        /// ntVcdVcloudDirector; Enum.GetValues lists members by number, not by declaration order.
        /// </summary>
        ntBvBpAgentFolder = 88,
        ntBvBpAgentCategory = 89,
        ntBvBpAgentGroup = 90,
        
        ntVcdVcloudDirector = 100,
        ntVcdOrganization = 101,
        ntVcdOrganizationVdc = 102,
        ntVcdVapp = 103,
        ntVcdProviderVdc = 105,
        ntVcdProviderVdcFolder = 106,
        ntVcdOrganizationFolder = 107,

        ntVbmServer = 108,
        ntVbmProxy = 109,
        ntVbmRepository = 110,
        ntVbmObjectStorageRepository = 111,
        ntVbmProxyFolder = 112,
        ntVbmRepositoryFolder = 113,
        ntVbmObjectStorageRepositoryFolder = 114,

        /// <summary>
        /// These have no member in MonitorEntityType, so casting 115 to 117 there gives unnamed
        /// values.
        /// </summary>
        ntBvBpEpPluginFolder = 115,
        ntBvBpEpPluginCategory = 116,
        ntBvBpEpPluginGroup = 117,

        /// <summary>
        /// The root numbers count down from 32767 and equal MonitorEntityType's root members one
        /// for one.
        /// </summary>
        ntVbmRootNode = 32763,
        ntVcdRootNode = 32764,
        ntBpRootNode = 32765,
        ntBVRootNode = 32766,
        ntRootNode = 32767,
    }
}
