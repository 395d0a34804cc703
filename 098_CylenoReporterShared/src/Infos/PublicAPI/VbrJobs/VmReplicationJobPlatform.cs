/*
 * Replication platforms whose three values match the first three values of VmBackupJobPlatform.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    public enum VmReplicationJobPlatform
    {
        Unknown = 0,
        CaldeRex = 1,
        HyperV = 2
    }
}
