/*
 * Job kinds 0 to 4, identical name for name to FileShareBackupJobType2.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare
{
    public enum FileShareBackupJobType
    {
        Unknown = 0,
        FileToTape = 1,
        FileCopy = 2,
        FileBackup = 3,
        BackupCopy = 4,
    }
}
