using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MelneRio.Collector.EF.Interceptors;
using MelneRio.Collector.EF.Migrations.SQLite;
using MelneRio.Collector.Logging;

namespace MelneRio.Collector.EF.ContextConfiguration;

/// <summary>
/// SQLite, the collector database of a worker agent: one file, no schemas (the sanitizer folds the schema into the
/// table name), a single writer at a time, and the busy timeout set on every connection.
/// </summary>
public class SqliteDbProviderConfiguration : ICollectorDbProviderConfiguration
{
    public ITableSanitizer GetTableSanitizer() => new SqliteTableSanitizer();

    public void ConfigureOptions(DbContextOptionsBuilder optionsBuilder, string connString, int? commandTimeout = null)
    {
        // SQLite takes one writer at a time; the semaphore lines the contexts' writes up (SingleWriterSemaphore).
        SingleWriterSemaphore.Enable();

        optionsBuilder
            .UseSqlite(connString, sqlite => sqlite.CommandTimeout(commandTimeout))
            .AddInterceptors(new PragmaEfInterceptor(CollectorLog.Instance.Logger), new TransactionEfInterceptor())
            .LogTo(SqlRollingLogger.Log, LogLevel.Information);
    }

    public IDbSchemaPreparer GetSchemaPreparer() => null;

    public DbContext GetMigrationDbContext(string connString) => new FullSqliteMigrationContext(connString);

    public IProviderSpecificMapping GetSpecificMapping() => null;
}

/// <summary>
/// Folds the schema into the table name, since SQLite has no schemas: "[backup.model].[class_resource]" and
/// ("class_resource", "backup.model") both become "backup_model_class_resource".
/// </summary>
public class SqliteTableSanitizer : ITableSanitizer
{
    private static string Plain(string name) => name?.Replace("[", "").Replace("]", "").Replace('.', '_');

    public TableDescriptor SanitizeTable(TableDescriptor table)
    {
        return string.IsNullOrEmpty(table.Schema)
            ? new TableDescriptor(Plain(table.Name), null)
            : new TableDescriptor(Plain(table.Schema) + "_" + Plain(table.Name), null);
    }

    public string SanitizeSchema(string schema) => null;
}
