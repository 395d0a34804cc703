/*
 * The backup-side node kinds that alarm history uses, each with the same name and number as its
 * MonitorEntityType member, so a cast to that enum keeps the meaning.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Alarms
{
    public enum AlarmHistoryEntityType
    {
        /// <summary>
        /// Zero is the default, so an unset field reads as Unknown.
        /// </summary>
        Unknown = 0, // ntUnknown

        VbrEnterpriseManager = 70, // ntBpEnterpriseManager
        VbrBackupServer = 71, // ntBpBackupServer
        VbrBackupRepository = 72, // ntBpRepository
        VbrBackupRepositoryFolder = 73, // ntBpRepositoryFolder
        VbrBackupProxy = 74, // ntBpProxy
        VbrBackupProxyFolder = 75, // ntBpProxyFolder
        /// <summary>
        /// 76 and 77, VbrJob and VbrBackup in MonitorEntityType, are skipped here, so casting those
        /// values in gives unnamed numbers.
        /// </summary>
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
        /// 206, VbrEpPlugin in MonitorEntityType, is not included.
        /// </summary>
        VbrArchiveRepository = 200, // ntBpArchiveRepository
        VbrExternalRepository = 201, // ntBpExternalRepository
        VbrCloudGatewayPool = 202, // ntBpCloudGatewayPool
        VbrVmProxyFolder = 203, // ntBpProxyVmFolder
        VbrFileProxyFolder = 204, // ntBpProxyFileFolder
        VbrCdpProxyFolder = 205, // ntBpProxyCdpFolder
        
        /// <summary>
        /// Only two of the five root numbers are named here.
        /// </summary>
        VbrInfrastructure = 32765, // ntBpRootNode
        BusinessView = 32766, // ntBVRootNode
    }
}
