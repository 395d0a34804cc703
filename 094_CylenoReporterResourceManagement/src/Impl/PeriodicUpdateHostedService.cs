/*
 * Runs a derived class's PeriodicUpdate on a fixed timer as a background loop under the generic
 * host. StartAsync launches the loop once, tied to a token linked to the start token. StopAsync
 * cancels that token and waits until the loop ends or the stop token fires. DisposeAsync cancels
 * the loop and disposes the timer, and after that StopAsync returns at once. Interlocked counters
 * guard against repeated starts and disposals.
 */
namespace Cyleno.Reporter.ResourceManagement.Impl;

using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System.Threading;

public abstract class PeriodicUpdateHostedService : IHostedService, IAsyncDisposable
{
    private readonly ILogger _logger;
    private readonly PeriodicTimer _checkOutdatedResources;
    /// <summary>
    /// Counts StartAsync calls; only the call that raises it to 1 starts the loop, and StopAsync
    /// proceeds only by swapping it from 1 back to 0.
    /// </summary>
    private long _running;
    /// <summary>
    /// Set on the first DisposeAsync; once nonzero, StopAsync does nothing.
    /// </summary>
    private long _disposed;
    private Task? _storageServiceTask;
    private CancellationTokenSource? _stopStorageServiceTokenSource;

    protected PeriodicUpdateHostedService(ILogger logger, TimeSpan outDateCheckPeriod)
    {
        _logger = logger;
        _checkOutdatedResources = new PeriodicTimer(outDateCheckPeriod);
    }

    public Task StartAsync(CancellationToken cancellationToken)
    {
        if (Interlocked.Increment(ref _running) == 1)
        {
            _stopStorageServiceTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            _storageServiceTask = HostedServiceTaskRun(_stopStorageServiceTokenSource.Token);
            _logger.LogInformation("Hosted service has been started.");
        }
        else
        {
            _logger.LogInformation("Hosted service had already started.");
        }
        return _storageServiceTask?.IsCompleted != true
            ? (Task.CompletedTask)
            : _storageServiceTask;
    }

    public async Task StopAsync(CancellationToken cancellationToken)
    {
        if (Interlocked.Read(in _disposed) == 1 ||
            Interlocked.CompareExchange(ref _running, 0, 1) != 1 ||
            _storageServiceTask is not { } localTask)
            return;

        try
        {
            await _stopStorageServiceTokenSource?.CancelAsync()!;
        }
        finally
        {
            // The completion source turns the stop token into a task, so the wait below ends when
            // either the loop finishes or the host's stop deadline cancels.
            TaskCompletionSource tokenCancelCompletionSource = new();
            var registration = cancellationToken.Register(
                static (state, token) => ((TaskCompletionSource)state!).SetCanceled(token),
                tokenCancelCompletionSource);
            try
            {
                // WhenAny does not throw when the stop-token task is canceled, so a stop timeout
                // just logs and returns without waiting for the loop.
                await Task.WhenAny(localTask, tokenCancelCompletionSource.Task).ConfigureAwait(false);
                _logger.LogInformation("Hosted service has been stopped.");
            }
            finally
            {
                await registration.DisposeAsync();
            }
        }
    }

    private async Task HostedServiceTaskRun(CancellationToken cancellationToken)
    {
        try
        {
            // Cancellation makes WaitForNextTickAsync throw, which the outer catch swallows to end
            // the loop; a disposed timer makes it return false instead.
            while (await _checkOutdatedResources.WaitForNextTickAsync(cancellationToken).ConfigureAwait(false))
            {
                try
                {
                    // A failed update is logged and the loop waits for the next tick rather than
                    // ending.
                    await PeriodicUpdate(cancellationToken).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Hosted service periodic update failed.");
                }
            }
        }
        catch
        {
            // ignored
        }
    }

    public virtual ValueTask DisposeAsync()
    {
        if (Interlocked.Increment(ref _disposed) == 1)
        {
            _stopStorageServiceTokenSource?.Cancel();
            // Disposing the timer also ends a loop that is waiting for its next tick.
            _checkOutdatedResources.Dispose();
            _logger.LogInformation("Hosted service has been disposed.");
        }

        return ValueTask.CompletedTask;
    }

    protected abstract Task PeriodicUpdate(CancellationToken cancellationToken);
}
