/*
 * Deletes the SQLite database files of the collector, notifications and cache stores during
 * satellite clean-up. PerformCleanUpAsync resolves all three paths up front and passes each one to
 * CleanUpDatabase. CleanUpDatabase skips a missing file, logs every step, and logs then rethrows
 * any deletion failure so the caller sees it.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Framework.Linq;
using MelneRio.Agent.Core.CleanUp;
using MelneRio.Agent.DataCollectionService.Collector.DataSourcePathProvider;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.DataCollectionService.CleanUp
{
    /// <summary>
    /// Implements logic to clean up databases.
    /// </summary>
    public class DatabaseCleanUpHandler : ISatelliteCleanUpHandler
    {
        /// <summary>
        /// Each provider's Resolve returns the file path of one database that this handler deletes.
        /// </summary>
        private readonly ICollectorDbDataSourcePathProvider _collectorDataSourcePathProvider;
        private readonly INotificationsDbDataSourcePathProvider _notificationsDataSourcePathProvider; 
        private readonly ICacheDbDataSourcePathProvider _cacheDbPathProvider;
        private readonly ILogger<DatabaseCleanUpHandler> _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseCleanUpHandler"/> class.
        /// </summary>
        /// <param name="collectorDataSourcePathProvider">
        /// The DCS database path provider.
        /// </param>
        /// <param name="notificationsDataSourcePathProvider">
        /// The notifications database path provider.
        /// </param>
        /// <param name="cacheDbPathProvider">
        /// The cache database path provider.
        /// </param>
        /// <param name="logger">
        /// The logger.
        /// </param>
        public DatabaseCleanUpHandler(
            ICollectorDbDataSourcePathProvider collectorDataSourcePathProvider,
            INotificationsDbDataSourcePathProvider notificationsDataSourcePathProvider,
            ICacheDbDataSourcePathProvider cacheDbPathProvider,
            ILogger<DatabaseCleanUpHandler> logger)
        {
            _collectorDataSourcePathProvider = collectorDataSourcePathProvider;
            _notificationsDataSourcePathProvider = notificationsDataSourcePathProvider;
            _cacheDbPathProvider = cacheDbPathProvider;
            _logger = logger;
        }

        /// <summary>
        /// Clean up databases.
        /// </summary>
        /// <inheritdoc />
        public async Task PerformCleanUpAsync(CancellationToken cancellationToken)
        {
            // The array initializer resolves all three paths, in collector, notifications, cache
            // order, before any file is touched, so a provider that throws stops clean-up before
            // anything is deleted.
            new[]
            {
                _collectorDataSourcePathProvider.Resolve(),
                _notificationsDataSourcePathProvider.Resolve(),
                _cacheDbPathProvider.Resolve()
            }.ForEach(CleanUpDatabase);
        }

        private void CleanUpDatabase(string dataBasePath)
        {
            _logger.LogInformation("Cleaning up database {DatabaseName}...", dataBasePath);

            try
            { 
                // File.Exists returns false instead of throwing for a missing file, a null or
                // invalid path, or one the process cannot access, so all of these are logged as
                // absent and nothing is deleted.
                if (!File.Exists(dataBasePath))
                {
                    _logger.LogInformation("Database file {Path} doesn't exist", dataBasePath);
                    return;
                }

                _logger.LogInformation("Deleting database file {Path}", dataBasePath);

                File.Delete(dataBasePath);

                _logger.LogInformation("Successfully removed database file {Path}", dataBasePath);
            }
            catch (Exception e)
            {
                // The path is logged with the exception, and the bare throw keeps the original
                // stack trace.
                _logger.LogError(e, "Failed to delete database file {Path}", dataBasePath);
                throw;
            }

        }
    }
}
