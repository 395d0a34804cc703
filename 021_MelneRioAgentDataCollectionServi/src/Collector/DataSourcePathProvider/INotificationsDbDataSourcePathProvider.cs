using MelneRio.Agent.DataCollectionService.Configuration;

namespace MelneRio.Agent.DataCollectionService.Collector.DataSourcePathProvider;

/// <summary>
/// Provides a notifications database data source path. Shall be used to properly setup <see cref="StartupOptions.DatabaseDataSourcePath"/> during initialization
/// </summary>
public interface INotificationsDbDataSourcePathProvider
{
    /// <summary>
    /// Returns a notifications database data source path
    /// </summary>
    /// <returns>Data source path of the notifications database</returns>
    string Resolve();
}
