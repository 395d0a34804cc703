using MelneRio.Agent.Interface;
using Microsoft.Extensions.Options;

namespace MelneRio.Agent.DataCollectionService.Collector.DataSourcePathProvider;

/// <summary>
/// Defines a provider responsible for notifications database data source path.
/// </summary>
public class NotificationsDbDataSourcePathProvider : INotificationsDbDataSourcePathProvider
{
    private readonly IOptions<DataCollectionServiceConfig> _config;
    private readonly IDatabaseSourceResolver _dbSourceResolver;

    /// <summary>
    /// Initializes a new instance of the <see cref="NotificationsDbDataSourcePathProvider"/> class.
    /// </summary>
    /// <param name="config">
    /// The configuration.
    /// </param>
    /// <param name="dbSourceResolver">
    /// The db source resolver.
    /// </param>
    public NotificationsDbDataSourcePathProvider(IOptions<DataCollectionServiceConfig> config, IDatabaseSourceResolver dbSourceResolver)
    {
        _config = config;
        _dbSourceResolver = dbSourceResolver;
    }

    /// <inheritdoc />
    public string Resolve()
    {
        // The configured notifications database name is resolved the same way, giving the path
        // that cleanup later deletes.
        return _dbSourceResolver.Resolve(_config.Value.NotificationsDatabaseName);
    }
}
