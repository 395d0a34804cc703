/*
 * Brings the reporter database up to date. It first reports which server and database are in use,
 * checks that the database exists and opens the connection. It then stops if the migration history
 * holds any record from a fixed list of corrupted ones. Pending migrations are applied one at a
 * time, in order, each inside its own log operation. Any failure is printed, logged and rethrown
 * as a BaseSqlUiException that names the migration. Only when at least one migration ran are the
 * embedded .sql resources split into statements and executed. A separate entry point drops the
 * dynamic tables through the context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;

using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage;

using Serilog;

using Cyleno.Reporter.Entities.Converters;
using Cyleno.Reporter.Entities.KeylessRawModels;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Entities.Properties;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.StructuredLogging;

using LogLevel = Serilog.Events.LogEventLevel;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities
{
    public static class ReporterMigration
    {
        /// <summary>
        /// ServiceLog carries the service-level messages, while EntityLog is built with an
        /// Information minimum level and is only opened as a second operation scope around each
        /// migration.
        /// </summary>
        private static readonly ILogger ServiceLog = LogProvider.GetDefaultLogger();
        private static readonly ILogger EntityLog = LogProvider.GetLogger(null, null, LogLevel.Information);

        [SuppressMessage("ReSharper", "ExceptionNotDocumented")]
        public static void CheckDatabase()
        {
            // The operation scope spans the whole check, so the connection test, migrations and
            // scripts all log inside it.
            using (ServiceLog.Operation("Check DB", operation: nameof(CheckDatabase)))
            {
                // The connection string is masked before it is logged.
                ServiceLog.Verbose(() => "Database connection string: [{ConnectionString}]",
                    () => ConfigUtils.MaskSqlConnectionString(LazyDbOptions<ReporterDbContext>.GetConnectionString()));

                using (ReporterDbContext dbContext = new ReporterDbContext(DbPriority.Normal, null))
                {
                    // This must run before migrations: it throws for a missing database and leaves
                    // the connection opened, which the migrator and script execution below then
                    // use.
                    CheckConnection(dbContext);

                    IMigrator migrator = dbContext.GetService<IMigrator>();
                    IEnumerable<string> migrations = dbContext.Database.GetMigrations();
                    List<string> appliedMigrations = dbContext.Database.GetAppliedMigrations().ToList();

                    // The check runs before any pending migration is applied. A single matching
                    // applied id is enough to abort without changing anything.
                    List<string> corrupted = appliedMigrations.Intersect(BadMigrations).ToList();
                    if (corrupted.Any())
                    {
                        foreach (string migrationRecord in corrupted)
                        {
                            Console.Write($"Found corrupted migration record '{migrationRecord}'");
                        }

                        throw new InternalErrorException("Found corrupted migration records. Please re-create the database.");
                    }

                    // Except keeps the order of GetMigrations, so migrations run oldest first.
                    // Because Migrate(target) moves the schema up to that target, each call
                    // applies just the next one, and a failure is tied to a single migration name.
                    List<string> pendingMigrations = migrations.Except(appliedMigrations).ToList();
                    foreach (string appliedMigration in pendingMigrations)
                    {
                        string migration = $"Initiating migration '{appliedMigration}'";
                        Console.Write(migration);

                        using (ServiceLog.Operation(migration, operation: nameof(CheckDatabase)))
                        using (EntityLog.Operation(migration, operation: nameof(CheckDatabase)))
                        {
                            try
                            {
                                migrator.Migrate(appliedMigration);

                                Console.WriteLine("  OK");
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine("  Failed");
                                Console.WriteLine(ex.Message);

                                // The SqlException may be the thrown exception itself or its
                                // direct inner exception. If it is deeper, the generic log branch
                                // is used.
                                SqlException sqlException = ex as SqlException ?? ex.InnerException as SqlException;
                                if (sqlException != null)
                                {
                                    // For example, this yields "SqlException - Invalid object name
                                    // 'X':MyProc 12".
                                    ServiceLog.Error(ex, $"{sqlException.GetType().Name} - {sqlException.Message.TrimEnd('.')}:{sqlException.Procedure} {sqlException.LineNumber}");
                                }
                                else
                                {
                                    ServiceLog.Error(ex);
                                }

                                // Passing the migration name gives a SqlMigrationUiException,
                                // unless MakeException first classifies the error as no-server or
                                // authentication.
                                throw BaseSqlUiException.MakeException(ex, appliedMigration);
                            }
                        }
                    }

                    // Scripts run only in a run that applied migrations, so a database that is
                    // already current skips them.
                    if (pendingMigrations.Any())
                    {
                        // createIfNotExists and tryParents are both true, so resources from the
                        // neutral culture are found even when the current culture has no set of
                        // its own.
                        using (ResourceSet resourceSet = Resources.ResourceManager.GetResourceSet(CultureInfo.CurrentCulture, true, true))
                        {
                            foreach (DictionaryEntry resource in resourceSet)
                            {
                                // The comparison is exact and case-sensitive, so a key ending in
                                // ".SQL" or a non-string key (GetExtension(null) is null) is
                                // skipped.
                                if (".sql".Equals(Path.GetExtension(resource.Key as string)))
                                {
                                    Console.Write("Executing sql script '{0}'", resource.Key);
                                    string sql = resource.Value as string;
                                    // Each piece returned by the splitter is sent as its own
                                    // ExecuteSqlRaw call. The first failing statement stops the
                                    // script and all later resources.
                                    IReadOnlyList<string> sqlStatements = SqlScriptSplitter.Split(sql);
                                    foreach (string sqlStatement in sqlStatements)
                                    {
                                        try
                                        {
                                            dbContext.Database.ExecuteSqlRaw(sqlStatement);
                                        }
                                        catch (Exception exception)
                                        {
                                            Console.WriteLine("  Failed");
                                            Console.WriteLine(exception.Message);

                                            ServiceLog.Error(exception, sqlStatement);

                                            throw BaseSqlUiException.MakeException(exception);
                                        }
                                    }

                                    Console.WriteLine("  OK.");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// These are applied-migration ids that CheckDatabase treats as corrupted history. Matching
        /// is exact and ordinal, through Intersect.
        /// </summary>
        private static readonly string[] BadMigrations =
        {
            "20190515175143_DashboardWidgetLayout",
            "20190802144916_DataAdministrationJobMigration",
            "20191113161236_ExtensionParameterValueTypeMigration",
            "20190712144216_ParameterTypeDataSource",
            "20190411010000_ReportsMigration",
            "20190409173008_Init",
            "20220516183629_EmailOauthMigration"
        };

        public static async Task DropAllDynamicTablesAsync()
        {
            // await using disposes the context asynchronously after the drop completes or throws.
            await using ReporterDbContext dbContext = new ReporterDbContext(DbPriority.Normal, null);
            await dbContext.DropAllDynamicTablesAsync();
        }

        [SuppressMessage("ReSharper", "ExceptionNotDocumented")]
        private static void CheckConnection(ReporterDbContext dbContext)
        {
            DbConnection connection = dbContext.Database.GetDbConnection();
            // Server info messages are logged only while this scope is open. RegisterNotifications
            // returns null for non-SQL Server connections, and using accepts null.
            using (DbRequestsMessages.RegisterNotifications(connection))
            {
                string message = $"Using database \"{dbContext.Database.GetDbConnection().Database}\" on SQL server instance \"{dbContext.Database.GetDbConnection().DataSource}\"";
                ServiceLog.Info(message);
                Console.Write(message);
                try
                {
                    bool dbExists = dbContext.GetService<IRelationalDatabaseCreator>().Exists();
                    if (!dbExists)
                    {
                        // A plain Exception is neither a SqlException nor an
                        // InvalidOperationException, so MakeException turns it into a
                        // SqlUiException.
                        throw new Exception($"Database \"{dbContext.Database.GetDbConnection().Database}\" does not exist on SQL server instance \"{dbContext.Database.GetDbConnection().DataSource}\"");
                    }

                    dbContext.Database.GetDbConnection().Open();
                    Console.Write($" ({dbContext.Database.GetDbConnection().ServerVersion})");
                    ServiceLog.Info($"Database version: '{dbContext.Database.GetDbConnection().ServerVersion}'");

                    DatabaseCollationInfo collationInfo = dbContext.GetDatabaseCollationInfo();
                    ServiceLog.Info($"Database collation: \"{collationInfo.DatabaseCollation}\"; " +
                                $"Sql server collation: \"{collationInfo.ServerCollation}\"");
                    Console.Write($" Collation: {collationInfo.DatabaseCollation}");
                }
                catch (Exception exception)
                {
                    throw BaseSqlUiException.MakeException(exception);
                }
                finally
                {
                    // This ends the console line that the Console.Write calls above started, on
                    // success and on failure alike.
                    Console.WriteLine();
                }
            }
        }
    }
}
