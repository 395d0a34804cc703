/*
 * Here 3 is CloudBackupCopy, where CloudDatabaseBackupType uses 3 for CloudReplica.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudFileShares
{
    public enum CloudFileShareBackupType
    {
        Unknown = 0,
        CloudSnapshot = 1,
        CloudBackup = 2,
        CloudBackupCopy = 3,
    }
}
