using MelneRio.Agent.DataCollectionService.Configuration;

namespace MelneRio.Agent.DataCollectionService.Collector.DataSourcePathProvider;

/// <summary>
/// Provides a collector database data source path. Shall be used to properly setup <see cref="StartupOptions.DatabaseDataSourcePath"/> during initialization
/// </summary>
public interface ICollectorDbDataSourcePathProvider
{
    /// <summary>
    /// Returns a collector database data source path
    /// </summary>
    /// <returns>Data source path of the collector database</returns>
    string Resolve();
}
