/*
 * Same values as FileShareBackupJobType, published under that enum's name as its schema name.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare
{
    [CustomSwaggerSchema(Name = "FileShareBackupJobType")]
    public enum FileShareBackupJobType2
    {
        Unknown = 0,
        FileToTape = 1,
        FileCopy = 2,
        FileBackup = 3,
        BackupCopy = 4,
    }
}
