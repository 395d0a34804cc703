/*
 * Backup job states numbered the same as ApplicationBackupJobStatus, without Disabled.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    public enum BackupJobStatus
    {
        Unknown = 0,
        None = 1,
        Success,
        Warning,
        Failed,
        Running
    }
}
