/*
 * Declares SQLite connection checks: one awaited call, and a Try variant that reports success as a
 * bool.
 */
namespace MelneRio.Agent.DataCollectionService.Initialization.Worker;

public interface ISQLiteChecker
{
    Task CheckConnectionAsync(string connectionString);
    Task<bool> TryCheckConnectionAsync(string connectionString);
}
