/*
 * Application job states with Unknown at 0 and None at 1, so the rest count on from there and
 * Disabled is 6.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    public enum ApplicationBackupJobStatus
    {
        Unknown = 0,
        None = 1,
        Success,
        Warning,
        Failed,
        Running,
        Disabled
    }
}
