using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Options;
using MelneRio.Agent.DataCollectionService.Collector.DataSourcePathProvider;
using MelneRio.Agent.DataCollectionService.EF.Connection;

namespace MelneRio.Agent.DataCollectionService.Initialization.Worker;

/// <summary>
/// The collector database file of a worker agent, with the configured pooling.
/// </summary>
public class SQLiteCollectorDbConnectionStringProvider : ICollectorDbConnectionStringProvider
{
    private readonly ICollectorDbDataSourcePathProvider _pathProvider;
    private readonly IOptions<DataCollectionServiceConfig> _options;

    public SQLiteCollectorDbConnectionStringProvider(ICollectorDbDataSourcePathProvider pathProvider, IOptions<DataCollectionServiceConfig> options)
    {
        _pathProvider = pathProvider;
        _options = options;
    }

    /// <summary>
    /// The builder quotes a path holding ';' or quotes. The path is resolved again on every call.
    /// </summary>
    public string Resolve() => new SqliteConnectionStringBuilder
    {
        DataSource = _pathProvider.Resolve(),
        Pooling = _options.Value.DatabasePoolingEnabled
    }.ConnectionString;
}
