using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MelneRio.Collector.EF.Migrations.MsSql;

namespace MelneRio.Collector.EF.ContextConfiguration;

/// <summary>
/// SQL Server: tables keep their names and schemas as declared, so there is no sanitizer.
/// </summary>
public class MsSqlDbProviderConfiguration : ICollectorDbProviderConfiguration
{
    /// <summary>
    /// Null means no sanitizer; the schema preparer and specific mapping below return null as well.
    /// </summary>
    public ITableSanitizer GetTableSanitizer() => null;

    public void ConfigureOptions(DbContextOptionsBuilder optionsBuilder, string connString, int? commandTimeout = null)
    {
        // A null commandTimeout keeps the provider's default. SQL is logged at Information level
        // through SqlRollingLogger.
        optionsBuilder
            .UseSqlServer(connString, sql => sql.CommandTimeout(commandTimeout))
            .LogTo(SqlRollingLogger.Log, LogLevel.Information);
    }

    public IDbSchemaPreparer GetSchemaPreparer() => null;

    public DbContext GetMigrationDbContext(string connString) => new FullMsSqlMigrationContext(connString);

    public IProviderSpecificMapping GetSpecificMapping() => null;
}
