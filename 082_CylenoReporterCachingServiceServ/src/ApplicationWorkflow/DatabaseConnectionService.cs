/*
 * Brings the database online at startup: it repeatedly reads the connection string, tests it, and
 * on success runs the database update and returns. Progress is published through
 * IMaintenanceManager: DbConnectionOffline while trying, DbMigration during the update, and
 * Misconfigured or DbConnectionOffline after a failed attempt. Failures other than cancellation
 * are logged and retried after a delay, while cancellation sets the state offline and propagates
 * to the caller.
 */
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Maintenance;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.DbConnection;
using Cyleno.Reporter.CachingService.Common.Models.Maintenance;
using Cyleno.Reporter.CachingService.Repository.Utils;
using IBackgroundService = Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow.IBackgroundService;

namespace Cyleno.Reporter.CachingService.Service.ApplicationWorkflow;

internal sealed class DatabaseConnectionService : IBackgroundService
{
    /// <summary>
    /// Исключение, которое приводит к сбросу соединения с базой данных
    /// и запуске процесса подключения к СУБД
    /// </summary>
    private class LogicalException : Exception
    {
        /// <summary>
        /// Carries the maintenance state to apply when the loop catches it, so each failure site
        /// chooses its own state instead of the generic offline one.
        /// </summary>
        public LogicalException(string message, MaintenanceState maintenanceState) : base(message)
        {
            MaintenanceState = maintenanceState;
        }

        public MaintenanceState MaintenanceState { get; }
    }

    private readonly DatabaseHelper _databaseHelper;
    private readonly DbConnectionStringProvider _dbConnectionStringProvider;
    private readonly IMaintenanceManager _maintenanceManager;
    private readonly IDatabaseUpdater _databaseUpdater;
    private readonly ILogger<DatabaseConnectionService> _logger;

    public DatabaseConnectionService(
        DatabaseHelper _databaseHelper,
        DbConnectionStringProvider _dbConnectionStringProvider,
        IMaintenanceManager _maintenanceManager,
        IDatabaseUpdater _databaseUpdater,
        ILogger<DatabaseConnectionService> _logger)
    {
        this._databaseHelper = _databaseHelper;
        this._dbConnectionStringProvider = _dbConnectionStringProvider;
        this._maintenanceManager = _maintenanceManager;
        this._databaseUpdater = _databaseUpdater;
        this._logger = _logger;
    }

    public async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        try
        {
            _logger.LogInformation("Database connection service started");
            // Set before the first attempt so callers see a non-Completed state from the start of
            // the loop.
            _maintenanceManager.SetMaintenanceState(MaintenanceState.DbConnectionOffline);
            
            while (!stoppingToken.IsCancellationRequested)
            {
                // Default wait of one minute between attempts; only the missing-connection-string
                // case replaces it.
                var retryDelay = TimeSpan.FromMinutes(1);
                try
                {
                    var connectionString = _dbConnectionStringProvider.GetConnectionString();
                    if (string.IsNullOrEmpty(connectionString))
                    {
                        // no need to retry before service restart
                        retryDelay = Timeout.InfiniteTimeSpan;
                        // With the infinite delay chosen above, the loop then waits in Task.Delay
                        // until stoppingToken is cancelled, so no further attempt is made in this
                        // run.
                        throw new LogicalException("Database connection string not set or cannot be decrypted, please update DB connection settings.",
                            MaintenanceState.Misconfigured);
                    }

                    _logger.LogInformation("Test connection with DB");
                    var testResult = await _databaseHelper.TestConnectionStringAsync(connectionString, true, connectionString, stoppingToken);
                    // Ok and Warning both continue to the update; only Fail aborts the attempt,
                    // and an unrecognised state is logged and then treated like success.
                    switch (testResult.State)
                    {
                        case TestDbConnectionStateDto.Ok:
                            _logger.LogInformation("DB test result: {State}", testResult.State);
                            break;
                        case TestDbConnectionStateDto.Warning:
                            _logger.LogWarning("DB test result: {State}{Message}", testResult.State, testResult.Message);
                            break;
                        case TestDbConnectionStateDto.Fail:
                            throw new LogicalException("DB test failed: " + testResult.Message, MaintenanceState.DbConnectionOffline);
                        default:
                            _logger.LogWarning("Unknown connection state: {State}", testResult.State);
                            break;
                    }
            
                    _maintenanceManager.SetMaintenanceState(MaintenanceState.DbMigration);
                    // A successful update ends the method through the return below; any exception
                    // thrown by the update falls into the handlers and causes another attempt
                    // after the delay.
                    await  _databaseUpdater.UpdateDatabase();
                    // migration completed, finish connection flow
                    return;
                }
                catch (OperationCanceledException)
                {
                    // Cancellation is not retried: the state goes back to offline and the
                    // exception is rethrown to the outer handler, which logs the stop.
                    _maintenanceManager.SetMaintenanceState(MaintenanceState.DbConnectionOffline);
                    throw;
                }
                catch (LogicalException e)
                {
                    // Only the message is logged, without a stack trace, and the new state is the
                    // one carried by the exception.
                    _logger.LogError(e.Message);
                    _maintenanceManager.SetMaintenanceState(e.MaintenanceState);
                }
                catch (Exception e)
                {
                    _logger.LogError(e, "Failed to initiate connection with DB");
                    _maintenanceManager.SetMaintenanceState(MaintenanceState.DbConnectionOffline);
                }

                // Passing stoppingToken makes a shutdown during the wait throw
                // OperationCanceledException, which the outer handler logs and rethrows.
                await Task.Delay(retryDelay, stoppingToken);
            }
        }
        catch (OperationCanceledException)
        {
            _logger.LogInformation("Database connection service stopped");
            throw;
        }
    }
}
