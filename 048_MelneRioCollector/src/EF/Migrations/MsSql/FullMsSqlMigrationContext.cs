using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using MelneRio.Collector.EF.ContextConfiguration;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.EF.Migrations.MsSql;

/// <summary>
/// The context the SQL Server migrations belong to: the full model on SQL Server. Its snapshot was made by an older
/// EF Core, so the pending-model check of Migrate is logged rather than thrown.
/// </summary>
public class FullMsSqlMigrationContext : Context
{
    public FullMsSqlMigrationContext(string connectionString)
        : base(Options(connectionString))
    {
    }

    private static DbContextOptions Options(string connectionString)
    {
        var builder = new DbContextOptionsBuilder();
        new MsSqlDbProviderConfiguration().ConfigureOptions(builder, connectionString);
        builder.ConfigureWarnings(warnings => warnings.Log(RelationalEventId.PendingModelChangesWarning));
        return builder.Options;
    }
}
