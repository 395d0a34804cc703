using MelneRio.Agent.DataCollectionService.Configuration;

namespace MelneRio.Agent.DataCollectionService.Collector.DataSourcePathProvider;

/// <summary>
/// Provides a cache database data source path. Shall be used to properly setup <see cref="StartupOptions.DatabaseDataSourcePath"/> during initialization
/// </summary>
public interface ICacheDbDataSourcePathProvider
{
    /// <summary>
    /// Returns a cache database data source path
    /// </summary>
    /// <returns>Data source path of the cache database</returns>
    string Resolve();
}
