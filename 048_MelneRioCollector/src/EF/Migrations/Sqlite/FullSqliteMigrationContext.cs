using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using MelneRio.Collector.EF.ContextConfiguration;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.EF.Migrations.SQLite;

/// <summary>
/// The context the SQLite migrations (EF/Migrations/Sqlite) belong to: the full model on SQLite. The SQLite set has
/// no model snapshot in the tree, so the pending-model check of Migrate is logged rather than thrown.
/// </summary>
public class FullSqliteMigrationContext : Context
{
    public FullSqliteMigrationContext(string connectionString)
        : base(Options(connectionString))
    {
    }

    private static DbContextOptions Options(string connectionString)
    {
        var builder = new DbContextOptionsBuilder();
        new SqliteDbProviderConfiguration().ConfigureOptions(builder, connectionString);
        builder.ConfigureWarnings(warnings => warnings.Log(RelationalEventId.PendingModelChangesWarning));
        return builder.Options;
    }
}
