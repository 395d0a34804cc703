using MelneRio.Agent.DataCollectionService.Collector.DataSourcePathProvider;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Options;

namespace MelneRio.Agent.DataCollectionService.CacheDb;

/// <summary>
/// Provides an implementation of <see cref="ICacheDbConnectionStringProvider"/> for cache db context.
/// </summary>
public class CacheDbConnectionStringProvider : ICacheDbConnectionStringProvider
{
    private readonly ICacheDbDataSourcePathProvider _pathProvider;
    private readonly IOptions<DataCollectionServiceConfig> _options;

    /// <summary>
    /// Initializes a new instance of the <see cref="CacheDbConnectionStringProvider"/> class.
    /// </summary>
    /// <param name="pathProvider">
    /// The path provider.
    /// </param>
    /// <param name="options">
    /// The options.
    /// </param>
    public CacheDbConnectionStringProvider(
        ICacheDbDataSourcePathProvider pathProvider, 
        IOptions<DataCollectionServiceConfig> options)
    {
        _pathProvider = pathProvider;
        _options = options;
    }

    /// <inheritdoc/>
    public string Resolve()
    {
        // Only the file path and the pooling flag are set, so every other setting keeps the
        // Microsoft.Data.Sqlite default.
        return new SqliteConnectionStringBuilder
        {
            DataSource = _pathProvider.Resolve(),
            Pooling = _options.Value.DatabasePoolingEnabled
        }.ConnectionString;
    }
}
