using MelneRio.Agent.DataCollectionService.Collector.DataSourcePathProvider;
using MelneRio.Agent.DataCollectionService.Configuration;
using MelneRio.Agent.DataCollectionService.Initialization;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Agent.DataCollectionService.CacheDb;

/// <summary>
/// Provides an initialization of entity CacheDB database.
/// </summary>
public class CacheDbInitialization : ICacheDbInitialization
{
    private readonly ICacheDbDataSourcePathProvider _dataSourcePathProvider;
    private readonly ICacheDbConnectionStringProvider _connectionStringProvider;
    private readonly ISQLiteFilePreparer _sqLiteFilePreparer;

    /// <summary>
    /// Initializes a new instance of the <see cref="CacheDbInitialization"/> class.
    /// </summary>
    /// <param name="dataSourcePathProvider">
    /// The data source path provider. 
    /// </param>
    /// <param name="connectionStringProvider">
    /// The connection string provider.
    /// </param>
    /// <param name="sqLiteFilePreparer">
    /// The SQLite db file preparer.
    /// </param>
    public CacheDbInitialization(
        ICacheDbDataSourcePathProvider dataSourcePathProvider,
        ICacheDbConnectionStringProvider connectionStringProvider,
        ISQLiteFilePreparer sqLiteFilePreparer)
    {
        _dataSourcePathProvider = dataSourcePathProvider;
        _connectionStringProvider = connectionStringProvider;
        _sqLiteFilePreparer = sqLiteFilePreparer;
    }

    /// <inheritdoc />
    public async Task InitAsync(CancellationToken cancellationToken)
    {
        // Resolved once so the preparer and the migration both work on the same connection string.
        var connectionString = _connectionStringProvider.Resolve();

        // The preparer gets the file path and runs the migration through the callback, leaving it
        // to decide when, or whether, to migrate.
        await _sqLiteFilePreparer.PrepareAsync(connectionString, _dataSourcePathProvider.Resolve(), () =>
        {
            return MigrateAsync(connectionString, cancellationToken);
        });
    }

    private async Task MigrateAsync(string connectionString, CancellationToken cancellationToken)
    {
        // Migrations use their own context built from the connection string, separate from the
        // runtime CacheDbContext, and it is disposed once they finish.
        await using var ctx = new CacheDbMigrationContext(connectionString);
        // Applies only migrations not yet applied, so running this again on an up-to-date file
        // changes nothing.
        await ctx.Database.MigrateAsync(cancellationToken);
    }
}
