/*
 * Covers the Vbr part of AlarmAssignmentObjectType and reuses its numbers, so a value moves
 * between the two by cast.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    public enum VbrObjectType
    {
        /// <summary>
        /// No member is 0, so default(VbrObjectType) has no name; 82 is also skipped.
        /// </summary>
        EnterpriseManager = 70,
        BackupServer = 71,
        BackupRepository = 72,
        BackupRepositoryFolder = 73,
        BackupProxy = 74,
        BackupProxyFolder = 75,
        Job = 76,
        Backup = 77,
        WanAccelerator = 78,
        WanAcceleratorFolder = 79,
        TapeServer = 80,
        TapeServerFolder = 81,
        /// <summary>
        /// 83 is CloudRepository here and VbrTenantBackupRepository in AlarmAssignmentObjectType:
        /// the same number under a different name.
        /// </summary>
        CloudRepository = 83,
        CloudGateway = 84,
        TenantBackupRepositoryFolder = 85,
        CloudGatewayFolder = 86,
        ArchiveRepository = 200,
        ExternalRepository = 201,
        CloudGatewayPool = 202,
        VmProxyFolder = 203,
        FileProxyFolder = 204,
        CdpProxyFolder = 205,
        VbrInfrastructure = 32765,
    }
}
