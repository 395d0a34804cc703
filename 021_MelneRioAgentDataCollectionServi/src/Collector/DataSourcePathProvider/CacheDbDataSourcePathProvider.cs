using MelneRio.Agent.Interface;
using Microsoft.Extensions.Options;

namespace MelneRio.Agent.DataCollectionService.Collector.DataSourcePathProvider;

/// <summary>
/// Defines a provider responsible for cache database data source path.
/// </summary>
public class CacheDbDataSourcePathProvider : ICacheDbDataSourcePathProvider
{
    private readonly IOptions<DataCollectionServiceConfig> _config;
    private readonly IDatabaseSourceResolver _dbSourceResolver;

    /// <summary>
    /// Initializes a new instance of the <see cref="CacheDbDataSourcePathProvider"/> class.
    /// </summary>
    /// <param name="config">
    /// The configuration.
    /// </param>
    /// <param name="dbSourceResolver">
    /// The db source resolver.
    /// </param>
    public CacheDbDataSourcePathProvider(IOptions<DataCollectionServiceConfig> config, IDatabaseSourceResolver dbSourceResolver)
    {
        _config = config;
        _dbSourceResolver = dbSourceResolver;
    }

    /// <inheritdoc />
    public string Resolve()
    {
        // The configured cache database name is turned into a full path by the shared resolver.
        return _dbSourceResolver.Resolve(_config.Value.CacheDatabaseName);
    }
}
