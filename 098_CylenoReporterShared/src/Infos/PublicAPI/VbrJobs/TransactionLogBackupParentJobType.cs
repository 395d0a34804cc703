/*
 * Kind of job a log backup belongs to, numbered 1 to 3, with Unknown at 0.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    public enum TransactionLogBackupParentJobType
    {
        Unknown = 0,
        VmBackup = 1,
        AgentBackup = 2,
        AgentPolicy = 3
    }
}
