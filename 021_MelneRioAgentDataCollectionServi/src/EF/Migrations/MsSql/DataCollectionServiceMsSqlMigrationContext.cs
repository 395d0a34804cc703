using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace MelneRio.Agent.DataCollectionService.EF.Migrations.MsSql;

/// <summary>
/// The context the SQL Server migrations of the notifications database belong to (the master agent's). The set has
/// no model snapshot, so the pending-model check of Migrate is logged rather than thrown.
/// </summary>
public class DataCollectionServiceMsSqlMigrationContext : DataCollectionServiceContext
{
    private readonly string _connectionString;

    public DataCollectionServiceMsSqlMigrationContext(string connectionString)
    {
        _connectionString = connectionString;
    }

    protected override void OnConfiguring(DbContextOptionsBuilder builder) =>
        builder.UseSqlServer(_connectionString)
               .ConfigureWarnings(warnings => warnings.Log(RelationalEventId.PendingModelChangesWarning));
}
