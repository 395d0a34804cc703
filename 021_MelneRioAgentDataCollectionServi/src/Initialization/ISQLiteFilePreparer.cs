/*
 * Declares asynchronous SQLite file preparation from a connection string, a database path and a
 * migration callback.
 */
namespace MelneRio.Agent.DataCollectionService.Initialization;

public interface ISQLiteFilePreparer
{
    Task PrepareAsync(string connectionString, string databasePath, Func<Task> migrationAsync);
}
