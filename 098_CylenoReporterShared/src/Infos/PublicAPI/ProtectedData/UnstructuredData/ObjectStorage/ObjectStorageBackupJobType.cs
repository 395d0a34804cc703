/*
 * Job kinds 0 to 3; BackupCopy is 3 here, where FileShareBackupJobType gives it 4.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.ObjectStorage
{
    public enum ObjectStorageBackupJobType
    {
        Unknown = 0,
        ObjectStorageBackup = 1,
        ObjectStorageToTape = 2,
        BackupCopy = 3,
    }
}
