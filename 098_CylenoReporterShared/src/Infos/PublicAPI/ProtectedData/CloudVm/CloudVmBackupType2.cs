/*
 * Carries the schema name CloudVmBackupType; 0 to 4 match that enum, but BackupCopy is 6 here and
 * 5 there, and 5 here is BackupToTape.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudVm
{
    [CustomSwaggerSchema(Name = "CloudVmBackupType")]
    public enum CloudVmBackupType2
    {
        Unknown = 0,
        CloudSnapshot = 1,
        CloudBackup = 2,
        CloudReplica = 3,
        CloudArchive = 4,
        BackupToTape = 5,
        BackupCopy = 6,
    }
}
