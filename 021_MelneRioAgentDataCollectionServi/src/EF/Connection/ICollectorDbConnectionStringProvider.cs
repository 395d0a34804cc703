namespace MelneRio.Agent.DataCollectionService.EF.Connection;

/// <summary>
/// Provides a collector database connection string.
/// </summary>
public interface ICollectorDbConnectionStringProvider
{
    /// <summary>
    /// Returns connection string to collector database
    /// </summary>
    string Resolve();
}
