/*
 * Log backup job kinds numbered MicrosoftSqlLogBackup 1 through PostgreSqlLogBackup 3, with
 * Unknown at 0.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    public enum TransactionLogBackupJobType
    {
        Unknown = 0,
        MicrosoftSqlLogBackup = 1,
        OracleSqlLogBackup,
        PostgreSqlLogBackup
    }
}
