using MelneRio.Agent.Interface;
using Microsoft.Extensions.Options;

namespace MelneRio.Agent.DataCollectionService.Collector.DataSourcePathProvider;

/// <summary>
/// Defines a provider responsible for collector database data source path.
/// </summary>
public class CollectorDbDataSourcePathProvider : ICollectorDbDataSourcePathProvider
{
    private readonly IOptions<DataCollectionServiceConfig> _config;
    private readonly IDatabaseSourceResolver _dbSourceResolver;

    /// <summary>
    /// Initializes a new instance of the <see cref="CollectorDbDataSourcePathProvider"/> class.
    /// </summary>
    /// <param name="config">
    /// The configuration.
    /// </param>
    /// <param name="dbSourceResolver">
    /// The db source resolver.
    /// </param>
    public CollectorDbDataSourcePathProvider(IOptions<DataCollectionServiceConfig> config, IDatabaseSourceResolver dbSourceResolver)
    {
        _config = config;
        _dbSourceResolver = dbSourceResolver;
    }

    /// <inheritdoc />
    public string Resolve()
    {
        // The configured collector database name is resolved through the same resolver as the
        // other databases, so all of them follow one path rule.
        return _dbSourceResolver.Resolve(_config.Value.CollectorDatabaseName);
    }
}
