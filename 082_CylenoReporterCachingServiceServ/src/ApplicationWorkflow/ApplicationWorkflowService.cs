/*
 * Runs the service's startup workflow as a hosted background task. It connects to the reporter,
 * then to the database, then starts the collector, resource management, forward-query and delayed
 * log saver tasks and waits on them. Two nested retry loops wrap these stages, and each loop
 * retries after a five second pause on failure. Workflow events also steer the loops: a reporter
 * settings change cancels the outer iteration, so both stages restart, while a database change
 * cancels only the inner one. ExecuteAsync writes the per-iteration cancellation sources into
 * shared fields, and OnNext reads them.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Collector;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Maintenance;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow.Events;
using Cyleno.Reporter.CachingService.Common.Models.Maintenance;
using Cyleno.Reporter.CachingService.Repository;

namespace Cyleno.Reporter.CachingService.Service.ApplicationWorkflow;

internal sealed class ApplicationWorkflowService : BackgroundService, IObserver<IApplicationWorkflowEvent>
{
    private readonly IServiceScopeFactory _scopeFactory;
    private readonly IMaintenanceManager _maintenanceManager;
    private readonly IObservable<IApplicationWorkflowEvent> _applicationWorkflowEventProvider;
    private readonly ILogger<ApplicationWorkflowService> _logger;

    /// <summary>
    /// Source for the current outer iteration, linked to the stopping token. Cancelling it restarts
    /// the reporter connection and everything nested under it. It is null until the first iteration
    /// begins.
    /// </summary>
    private CancellationTokenSource? _restartReporterConnectionCts;
    /// <summary>
    /// Source for the current database iteration, linked to the outer iteration token, so
    /// cancelling the outer source cancels this one too.
    /// </summary>
    private CancellationTokenSource? _restartDatabaseConnectionCts;

    public ApplicationWorkflowService(
        IServiceScopeFactory scopeFactory,
        IMaintenanceManager maintenanceManager,
        IObservable<IApplicationWorkflowEvent> applicationWorkflowEventProvider,
        ILogger<ApplicationWorkflowService> logger)
    {
        _scopeFactory = scopeFactory;
        _maintenanceManager = maintenanceManager;
        _applicationWorkflowEventProvider = applicationWorkflowEventProvider;
        _logger = logger;
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        // Maintenance starts enabled and is set to Completed only after the database stage has
        // launched its tasks.
        _maintenanceManager.SetMaintenanceState(MaintenanceState.EnabledOnApplicationStart);

        // The subscription lasts until ExecuteAsync returns. Events that arrive before the first
        // iteration find null sources, and TryCancel then does nothing.
        using var _ = _applicationWorkflowEventProvider.Subscribe(this);

        await RunNestedFlow("Application", stoppingToken, ct1 =>
        {
            _restartReporterConnectionCts = CancellationTokenSource.CreateLinkedTokenSource(ct1);
            return _restartReporterConnectionCts;
        }, async ct1 =>
        {
            await using var scope = _scopeFactory.CreateAsyncScope();
            var reporterConnectionService = scope.ServiceProvider.GetRequiredService<ReporterConnectionService>();
            // The database stage starts only after this call returns. If it throws, the outer loop
            // logs the error, waits and retries.
            await reporterConnectionService.ExecuteAsync(ct1);

            // The inner loop runs on the outer iteration token ct1 and links its own source to
            // ct1, so it ends whenever that outer iteration is cancelled.
            await RunNestedFlow("Database related", ct1, _ =>
            {
                _restartDatabaseConnectionCts = CancellationTokenSource.CreateLinkedTokenSource(ct1);
                return _restartDatabaseConnectionCts;
            }, async ct2 =>
            {
                await using var dbScope = _scopeFactory.CreateAsyncScope();
                var dbConnectionService = dbScope.ServiceProvider.GetRequiredService<DatabaseConnectionService>();
                await dbConnectionService.ExecuteAsync(ct2);

                _maintenanceManager.SetMaintenanceState(MaintenanceState.DatabaseConnectionEstablished);
                var taskLogSaver = dbScope.ServiceProvider.ExecuteDelayedLogSaverInNewDataBaseScope(ct2);

                var taskCollector = dbScope.ServiceProvider.ExecuteCollectorServicesInNewDataBaseScope(ct2);
                var taskResourceMgmt = dbScope.ServiceProvider.ExecuteResourceMgmtServicesInNewDataBaseScope(ct2);
                var taskForwardQuery = dbScope.ServiceProvider.ExecuteForwardQueryResourceMgmtServicesInNewDataBaseScope(ct2);
                // Completed is set once the four tasks have been started, not when they finish.
                _maintenanceManager.SetMaintenanceState(MaintenanceState.Completed);

                // Task.WhenAll completes only after all four tasks finish. If any of them faults,
                // the exception surfaces then and the inner loop retries the whole database stage.
                await Task.WhenAll(taskCollector, taskResourceMgmt, taskForwardQuery, taskLogSaver);
                // If the tasks return normally after ct2 was cancelled, this raises
                // OperationCanceledException. RunNestedFlow then treats the return as a restart
                // request instead of a normal stop.
                ct2.ThrowIfCancellationRequested();
            });
        });
    }

    /// <summary>
    /// This method can run at the same time as the workflow loops, so a source it reads may already
    /// be replaced or disposed. TryCancel tolerates both cases.
    /// </summary>
    public void OnNext(IApplicationWorkflowEvent value)
    {
        switch (value)
        {
            case ReporterConnectionSettingsChangedEvent:
                TryCancel(_restartReporterConnectionCts);
                break;
            case DataBaseChangedEvent:
                // Maintenance is re-enabled before the inner iteration is cancelled. The retried
                // iteration sets the state back to DatabaseConnectionEstablished and then
                // Completed.
                _maintenanceManager.SetMaintenanceState(MaintenanceState.EnabledOnApplicationStart);
                TryCancel(_restartDatabaseConnectionCts);
                break;
            default:
                // Any other event type throws back to the caller of OnNext.
                throw new ArgumentOutOfRangeException(value.GetType().ToString());
        }
    }

    public void OnCompleted()
    {
    }

    public void OnError(Exception error)
    {
    }

    /// <summary>
    /// Runs flowToRun repeatedly until it returns normally or stoppingToken is cancelled. Each
    /// iteration gets a fresh token source from the factory, and that source is disposed when the
    /// iteration ends. Any other exception, or a cancellation that did not come from stoppingToken,
    /// leads to a five second wait and a new iteration. Example: if flowToRun throws twice and then
    /// returns, iterations 1 to 3 are logged, with two five second pauses between them, and the
    /// loop exits.
    /// </summary>
    private async Task RunNestedFlow(
        string flowName,
        CancellationToken stoppingToken,
        Func<CancellationToken, CancellationTokenSource> flowIterationStoppingTokenFactory,
        Func<CancellationToken, Task> flowToRun)
    {
        _logger.LogWarning("{Name} flow started", flowName);
        var iterationCounter = 0;
        while (!stoppingToken.IsCancellationRequested)
        {
            _logger.LogWarning("{Name} flow new iteration {Counter}", flowName, ++iterationCounter);
            try
            {
                using var cts = flowIterationStoppingTokenFactory(stoppingToken);
                await flowToRun(cts.Token);
                _logger.LogWarning("{Name} flow stopped", flowName);
                break;
            }
            catch (OperationCanceledException)
            {
                // A cancellation of only the iteration token is a restart request, so control
                // falls through to the delay and the next iteration.
                if (stoppingToken.IsCancellationRequested)
                {
                    _logger.LogWarning("{Name} flow stopped by CancellationToken", flowName);
                    break;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "{Name} flow failed", flowName);
            }

            try
            {
                // The pause ends early if stoppingToken is cancelled.
                await Task.Delay(TimeSpan.FromSeconds(5), stoppingToken);
            }
            catch (OperationCanceledException)
            {
                if (stoppingToken.IsCancellationRequested)
                {
                    _logger.LogWarning("{Name} flow stopped by CancellationToken", flowName);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Cancels the source if there is one. A source that was disposed at the end of its iteration
    /// is ignored, because events can still arrive after that.
    /// </summary>
    internal static void TryCancel(CancellationTokenSource? cts)
    {
        try
        {
            cts?.Cancel();
        }
        catch (ObjectDisposedException)
        {
        }
    }
}
