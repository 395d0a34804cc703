/*
 * Backup kinds 0 to 4, with the same names and numbers as the first five members of
 * CloudVmBackupType2.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudDatabases
{
    public enum CloudDatabaseBackupType
    {
        Unknown = 0,
        CloudSnapshot = 1,
        CloudBackup = 2,
        CloudReplica = 3,
        CloudArchive = 4,
    }
}
