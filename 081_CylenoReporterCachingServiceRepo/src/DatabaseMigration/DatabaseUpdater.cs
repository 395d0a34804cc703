/*
 * Brings a PostgreSQL database up to date at runtime and prepares its scratch schema.
 * UpdateDatabase gets context options from MigrationDbContextFactory, which decrypts the
 * configured connection string. It applies pending EF Core migrations and, only when there were
 * any, runs the SQL scripts embedded in this assembly in the numeric order of their name prefixes.
 * On every call it then opens the underlying Npgsql connection, reloads its type information,
 * makes sure the tmp schema exists and calls a database function that drops tmp tables.
 */
using System.Runtime.InteropServices;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Npgsql;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.DataProtection;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext.Postgres;

namespace Cyleno.Reporter.CachingService.Repository.DatabaseMigration;

public class DatabaseUpdater(
    IOptionsSnapshot<DatabaseConfiguration> _configuration,
    ILoggerFactory loggerFactory,
    IEncryptionProvider _encryptionProvider)
    : IDatabaseUpdater
{
    private IOptionsSnapshot<DatabaseConfiguration> _configuration = _configuration;
    private ILoggerFactory loggerFactory = loggerFactory;
    private IEncryptionProvider _encryptionProvider = _encryptionProvider;

    private const string ScriptsDirectory = "Cyleno.Reporter.CachingService.Repository.Scripts";

    public async Task UpdateDatabase()
    {
        var dbContextOptionsBuilder = MigrationDbContextFactory
            .CreateDbContextOptionsBuilder(_configuration.Value, _encryptionProvider)
            .UseLoggerFactory(loggerFactory);

        await using var context = new CachingServiceDbContext(dbContextOptionsBuilder.Options);

        // Embedded scripts run only in the same pass as pending migrations, so a database that is
        // already current does not run them again.
        if ((await context.Database.GetPendingMigrationsAsync().ConfigureAwait(false)).Any())
        {
            await context.Database.MigrateAsync();

            await foreach (var script in GetEmbeddedSqlScripts())
            {
                // Each script's whole text is sent as one raw command, in the order
                // GetEmbeddedSqlScripts yields them.
                await context.Database.ExecuteSqlRawAsync(script).ConfigureAwait(false);
            }
        }

        var connection = (NpgsqlConnection)context.Database.GetDbConnection();
        await using (connection)
        {
            // The connection is opened only when it is neither open nor in the middle of
            // connecting, so that reusing it does not fail.
            if (connection.State != System.Data.ConnectionState.Connecting &&
                !connection.State.HasFlag(System.Data.ConnectionState.Open))
            {
                await connection.OpenAsync();
            }

            // Refreshes the type mappings Npgsql has cached, so that types created by the
            // migrations or scripts above are known on this connection.
            await connection.ReloadTypesAsync();
            await CreateTmpSchemaIfNotExists(context);
            // This runs after CreateTmpSchemaIfNotExists and after migrations, because the
            // function must already exist in the database when it is called.
            await DropAllTmpTables(context);
        }
    }

    private static async Task CreateTmpSchemaIfNotExists(CachingServiceDbContext context) =>
        await context.Database.ExecuteSqlAsync(
                $"CREATE SCHEMA IF NOT EXISTS tmp")
            .ConfigureAwait(false);

    private static async Task DropAllTmpTables(CachingServiceDbContext context) =>
        await context.Database.ExecuteSqlAsync(
                $"SELECT public.drop_all_tmp_tables()")
            .ConfigureAwait(false);

    /// <summary>
    /// Names must begin with an integer, optionally followed by an underscore. For example
    /// "10_b.sql" gets key 10 and runs after "9_a.sql", because sorting is numeric rather than
    /// textual. A name without a numeric prefix throws. Equal numbers keep the provider's order,
    /// since OrderBy is stable.
    /// </summary>
    private static async IAsyncEnumerable<string> GetEmbeddedSqlScripts()
    {
        var files = new EmbeddedFileProvider(typeof(DatabaseUpdater).Assembly, ScriptsDirectory)
            .GetDirectoryContents("/")
            .Select(s =>
            {
                if (!int.TryParse(s.Name.Split("_").First(), out int order))
                {
                    throw new InvalidOperationException("Embedded script name must start with order number");
                }
                return new KeyValuePair<int, IFileInfo>(order, s);
            })
            .OrderBy(s => s.Key);

        foreach (var (_, file) in files)
        {
            // The stream and reader for a file are disposed only after the consumer has taken its
            // content and asked for the next one.
            await using Stream stream = file.CreateReadStream();
            using var reader = new StreamReader(stream);

            string? content = await reader.ReadToEndAsync().ConfigureAwait(false);

            yield return content;
        }
    }
}
