using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace MelneRio.Agent.DataCollectionService.EF.Migrations.SQLite;

/// <summary>
/// The context the SQLite migrations of the notifications database belong to. The set has no model snapshot, so
/// the pending-model check of Migrate is logged rather than thrown.
/// </summary>
public class DataCollectionServiceSqliteMigrationContext : DataCollectionServiceContext
{
    private readonly string _connectionString;

    public DataCollectionServiceSqliteMigrationContext(string connectionString)
    {
        _connectionString = connectionString;
    }

    protected override void OnConfiguring(DbContextOptionsBuilder builder) =>
        builder.UseSqlite(_connectionString)
               .ConfigureWarnings(warnings => warnings.Log(RelationalEventId.PendingModelChangesWarning));
}
