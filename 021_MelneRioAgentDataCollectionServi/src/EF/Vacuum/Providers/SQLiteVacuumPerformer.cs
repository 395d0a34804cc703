/*
 * Runs the SQLite VACUUM command, which rebuilds a database file to reclaim free space, against
 * the cache database and then the notifications database. Each database gets its own connection,
 * which is opened, used for the single statement and disposed. Errors are logged with the database
 * description and rethrown.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.EF.Connection;
using MelneRio.Agent.DataCollectionService.CacheDb;
using System.Data.Common;
using System.Threading;
using MelneRio.Collector.Extensions;

namespace MelneRio.Agent.DataCollectionService.EF.Vacuum.Providers
{
    public class SQLiteVacuumPerformer : IDbProviderVacuumPerformer
    {
        private readonly ICacheDbConnectionStringProvider _cacheDbConnectionStringProvider;
        private readonly INotificationsDbConnectionStringProvider _notificationDbConnectionStringProvider;
        private readonly ILogger<SQLiteVacuumPerformer> _logger;

        public SQLiteVacuumPerformer(
            ICacheDbConnectionStringProvider cacheDbConnectionStringProvider,
            INotificationsDbConnectionStringProvider notificationsDbConnectionStringProvider,
            ILogger<SQLiteVacuumPerformer> logger)
        {
            _cacheDbConnectionStringProvider = cacheDbConnectionStringProvider;
            _notificationDbConnectionStringProvider = notificationsDbConnectionStringProvider;
            _logger = logger;
        }

        public async Task PerformVacuumAsync(CancellationToken cancellationToken)
        {
            // Runs in sequence: if the cache vacuum throws, the notifications database is not
            // vacuumed on this run.
            await this.VacuumDatabaseAsync("cache", _cacheDbConnectionStringProvider.Resolve(), cancellationToken);
            await this.VacuumDatabaseAsync("notifications", _notificationDbConnectionStringProvider.Resolve(), cancellationToken);
        }

        private async Task VacuumDatabaseAsync(string description, string connectionString, CancellationToken cancellationToken)
        {
            try
            {
                _logger.Information("Starting vacuum for " + description + " database");

                var connection = new SqliteConnection(connectionString);

                // Disposes the connection when the method scope ends, on success or failure.
                await using var connectionCloser = connection.ConfigureAwait(false);

                await connection.OpenAsync(cancellationToken).ConfigureAwait(false);

                // SQLite refuses VACUUM inside an open transaction, so it runs here as a single
                // statement on a fresh connection.
                await connection.ExecuteNonQueryAsync(
                    "VACUUM;",
                    cancellationToken).ConfigureAwait(false);

                _logger.Information("Completed vacuum for " + description + " database");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error occurred during VACUUM operation for " + description + " database");
                // Rethrown so the caller sees the failure; the vacuum manager then logs it and
                // leaves its last-vacuum time unchanged.
                throw;
            }
        }
    }
}
