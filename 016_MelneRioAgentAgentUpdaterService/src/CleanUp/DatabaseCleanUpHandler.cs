/*
 * Removes the service's local data during satellite clean-up: first the encryption key, then the
 * database file whose path comes from the database config provider. A failure to remove the key is
 * logged and swallowed, so the database deletion still runs. A failure to delete the file is
 * logged and then rethrown to the caller.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.Framework.Linq;
using MelneRio.Agent.AgentUpdaterService.Config;
using MelneRio.Agent.AgentUpdaterService.Database;
using MelneRio.Agent.Core.CleanUp;
using MelneRio.Agent.Security.Interfaces;

namespace MelneRio.Agent.AgentUpdaterService.CleanUp
{
    public class DatabaseCleanUpHandler : ISatelliteCleanUpHandler
    {
        private readonly IDbConfigProvider _dbConfigProvider;
        private readonly IEncryptionKeyProvider _encryptionKeyProvider;
        private readonly ILogger<DatabaseCleanUpHandler> _logger;

        public DatabaseCleanUpHandler(IOptions<AgentUpdaterServiceConfig> options, 
            IDbConfigProvider dbConfigProvider,
            IEncryptionKeyProvider encryptionKeyProvider,
            ILogger<DatabaseCleanUpHandler> logger)
        {
            _dbConfigProvider = dbConfigProvider;
            _encryptionKeyProvider = encryptionKeyProvider;
            _logger = logger;
        }

        public async Task PerformCleanUpAsync(CancellationToken cancellationToken)
        {
            // Key removal runs before file deletion and cannot abort it, because
            // RemoveEncryptionKey catches its own exceptions.
            RemoveEncryptionKey();

            // The single path is wrapped in a one-element sequence and passed through
            // CleanUpDatabase. Nothing is awaited, so all the work finishes before the returned
            // task does.
            IEnumerable<string> databases = [_dbConfigProvider.GetPathToDatabaseFile()];
            databases.ForEach(CleanUpDatabase);
        }

        private void RemoveEncryptionKey()
        {
            using var op = _logger.Operation("Removing encryption key");
            try
            {
                _encryptionKeyProvider.RemoveKey();
                op.SetSuccessResult("Encryption key removed");
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the database file deletion that follows still
                // happens.
                op.SetErrorResult(ex, "Failed to remove the encryption key");
            }
        }

        private void CleanUpDatabase(string dataBasePath)
        {
            _logger.Information($"Cleaning up database {dataBasePath}...");

            try
            {
                // A missing file counts as already cleaned up, so running clean-up a second time
                // does not fail.
                if (!File.Exists(dataBasePath))
                {
                    _logger.Information($"Database file {dataBasePath} doesn't exist");
                    return;
                }

                _logger.Information($"Deleting database file {dataBasePath}");
                File.Delete(dataBasePath);
                _logger.Information($"Successfully removed database file {dataBasePath}");
            }
            catch (Exception e)
            {
                _logger.Error(e, $"Failed to delete database file {dataBasePath}");
                // The exception is rethrown after logging, so a deletion error leaves
                // PerformCleanUpAsync, unlike a key removal error.
                throw;
            }
        }
    }
}
