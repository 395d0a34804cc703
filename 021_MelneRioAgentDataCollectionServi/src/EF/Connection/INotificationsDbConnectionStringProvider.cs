namespace MelneRio.Agent.DataCollectionService.EF.Connection;

/// <summary>
/// Provides a notifications database connection string.
/// </summary>
public interface INotificationsDbConnectionStringProvider
{
    /// <summary>
    /// Returns connection string to notifications database
    /// </summary>
    string Resolve();
}
