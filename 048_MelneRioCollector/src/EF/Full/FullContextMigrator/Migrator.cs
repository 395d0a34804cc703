using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MelneRio.Collector.EF.ContextConfiguration;

namespace MelneRio.Collector.EF.Full.FullContextMigrator;

/// <summary>
/// Brings the collector database to the latest migration of the provider set in CollectorDbConfiguration (the
/// SQLite set on a worker agent, the SQL Server set otherwise), through that provider's migration context.
/// </summary>
public static class Migrator
{
    public static async Task MigrateAsync(string connectionString, ILogger logger)
    {
        var provider = CollectorDbConfiguration.GetProviderConfiguration();

        await using var context = provider.GetMigrationDbContext(connectionString);

        var preparer = provider.GetSchemaPreparer();
        if (preparer != null)
        {
            await preparer.PrepareSchemaAsync(context);
        }

        var pending = (await context.Database.GetPendingMigrationsAsync()).ToList();
        logger.LogInformation("Collector database: {Count} migration(s) to apply {Migrations}", pending.Count, string.Join(", ", pending));

        await context.Database.MigrateAsync();
    }
}
