/*
 * Declares a backup of a SQLite data source path that keeps the original files by default.
 */
namespace MelneRio.Agent.DataCollectionService.Initialization.Worker;

public interface ISQLiteBackupMaker
{
    void PerformBackup(string dataSourcePath, bool keepOriginalFiles = true);
}
