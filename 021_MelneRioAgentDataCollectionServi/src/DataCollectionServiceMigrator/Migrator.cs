using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.EF;

namespace MelneRio.Agent.DataCollectionService.DataCollectionServiceMigrator;

/// <summary>
/// Brings the notifications database to the latest migration of the provider set in
/// DataCollectionServiceDbConfiguration (SQLite on a worker agent, SQL Server on the master), through that
/// provider's migration context.
/// </summary>
public static class Migrator
{
    public static async Task MigrateAsync(string connectionString, ILogger logger = null)
    {
        var provider = DataCollectionServiceDbConfiguration.GetProviderConfiguration();

        await using var context = provider.GetMigrationDbContext(connectionString);

        var preparer = provider.GetSchemaPreparer();
        if (preparer != null)
        {
            await preparer.PrepareSchemaAsync(context);
        }

        var pending = (await context.Database.GetPendingMigrationsAsync()).ToList();
        logger?.LogInformation("Notifications database: {Count} migration(s) to apply {Migrations}", pending.Count, string.Join(", ", pending));

        await context.Database.MigrateAsync();
    }
}
