/*
 * Runs all registered ISatelliteCleanUpHandler instances once in the background after the host
 * starts this service, then asks the host application to stop. StartAsync only hands CleanUpAsync
 * to the thread pool and returns, so host startup does not wait for it. StopAsync and Dispose both
 * wait for that same task. Handlers run one after another in enumeration order, and a handler that
 * throws is logged without stopping the rest.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.StructuredLogging;

namespace MelneRio.Agent.Core.CleanUp;

/// <summary>
/// Perform a satellite clean up by calling all satellite clean up handlers and then stops the satellite host
/// </summary>
internal class SatelliteCleanUpService : IHostedService, IDisposable
{
    private readonly ILogger<SatelliteCleanUpService> _logger;
    private readonly IHostApplicationLifetime _applicationLifetime;
    private readonly IEnumerable<ISatelliteCleanUpHandler> _cleanUps;

    /// <summary>
    /// Token handed to every handler. It is cancelled only by Dispose, never by the host's stop
    /// token.
    /// </summary>
    private readonly CancellationTokenSource _cts = new();

    private Task? _cleanUpTask;

    public SatelliteCleanUpService(
        IHostApplicationLifetime appLifetime,
        IEnumerable<ISatelliteCleanUpHandler> cleanUps,
        ILogger<SatelliteCleanUpService> logger)
    {
        _cleanUps = cleanUps;
        _logger = logger;
        _applicationLifetime = appLifetime;
    }

    public async Task StartAsync(CancellationToken cancellationToken)
    {
        // The StartAsync token only decides whether the task gets scheduled; once the task is
        // running, the work sees only _cts.Token.
        _cleanUpTask = Task.Run(() => CleanUpAsync(_cts.Token), cancellationToken);
    }

    public async Task StopAsync(CancellationToken cancellationToken)
    {
        using var logOp = _logger.Operation();
        if (_cleanUpTask is not null)
            await _cleanUpTask;
    }

    public void Dispose()
    {
        using var logOp = _logger.Operation();
        _cts.Cancel();
        // Blocks until the cleanup task ends after cancelling it, so the token source is not
        // disposed while handlers may still hold its token.
        _cleanUpTask?.ConfigureAwait(false).GetAwaiter().GetResult();
        _cleanUpTask?.Dispose();
        _cts.Dispose();
    }

    private async Task CleanUpAsync(CancellationToken cancellationToken)
    {
        using var logOp = _logger.Operation("Cleaning up satellite...");

        foreach (var cleanUp in _cleanUps)
        {
            try
            {
                await cleanUp.PerformCleanUpAsync(cancellationToken);
                _logger.Information($"Satellite clean up {cleanUp.GetType()} performed successfully");
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Failed to execute satellite clean up {cleanUp.GetType()}");
            }
        }

        logOp.SetSuccessResult("Satellite clean up finished");

        // wait for a while before stopping the application to ensure all logs are flushed
        await Task.Delay(TimeSpan.FromSeconds(1));
        // Called last, from inside the cleanup task; the host's later StopAsync call awaits this
        // same task.
        _applicationLifetime.StopApplication();
    }
}
