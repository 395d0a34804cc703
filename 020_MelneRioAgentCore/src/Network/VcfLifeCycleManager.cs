/*
 * Runs a background loop for a ChannelConnector until stopped. Each pass calls ConnectStage, then
 * WorkingStage, which waits for an error or a detached channel and invokes
 * OnDisconnectActionAsync. StartAsync cancels any previous run, links a new stopping token,
 * replaces OnStartConnectTask and starts ExecuteAsync. StopAsync cancels the loop and waits for
 * it, bounded by its own token. Dispose cancels without waiting.
 */
#nullable enable
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Core.Network.Reconnect;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Core.Network;

public partial class VcfLifeCycleManager(ILogger logger, IReconnectManager reconnectManager) : IDisposable
{
    readonly IReconnectManager _reconnectManager = reconnectManager;
    readonly ILogger _logger = logger;

    Task? _executeTask;
    CancellationTokenSource? _stoppingCts;
    /// <summary>
    /// Completes after a run's first ConnectStage. It is cancelled if the run ends or is stopped
    /// first, and replaced by each StartAsync.
    /// </summary>
    TaskCompletionSource _onStartConnectedTcs = new();
    ChannelEndPoint? _endpoint = null;
    bool _disposed;

    /// <summary>
    /// Both callbacks do nothing by default and can be set only at construction.
    /// </summary>
    public Func<ChannelConnector, CancellationToken, Task> OnRegisterActionAsync { get; init; } = (ChannelConnector _, CancellationToken _) => Task.CompletedTask;
    public Func<ChannelEndPoint, Exception?, CancellationToken, Task> OnDisconnectActionAsync { get; init; } = (ChannelEndPoint _, Exception? _, CancellationToken _) => Task.CompletedTask;

    public Task OnStartConnectTask => _onStartConnectedTcs.Task;

    private async Task ExecuteAsync(ChannelConnector agentClient, CancellationToken stoppingToken)
    {
        try
        {
            _reconnectManager.GetStartConnectDelay();
            while (!stoppingToken.IsCancellationRequested)
            {
                await ConnectStage(agentClient, stoppingToken);
                _onStartConnectedTcs.TrySetResult();

                await WorkingStage(agentClient, stoppingToken);
            }
        }
        catch (Exception ex)
        {
            // Exceptions caused by stopping, including cancellation rethrown from WorkingStage,
            // are not logged.
            if (!stoppingToken.IsCancellationRequested)
            {
                _logger.LogError($"Unexpected {ex.GetType().Name}: {ex.GetFullMessage()}");
            }
        }

        // This cleanup runs on every exit from the loop. TrySetCanceled has no effect once the
        // first connect has completed the source.
        _onStartConnectedTcs.TrySetCanceled();
        _endpoint = null;

        if (agentClient.IsRunning)
        {
            agentClient.Stop();
        }

        _logger.LogInformation("Stopped");
    }

    private async Task WorkingStage(ChannelConnector agentClient, CancellationToken stoppingToken)
    {
        var disconnectTcs = new TaskCompletionSource();
        var vcfSubscription = agentClient.Subscribe(new VcfLocalObserver(disconnectTcs));

        try
        {
            if (!agentClient.IsRunning)
            {
                // Thrown inside the try, so a connector that is not running is handled by the
                // catch below as a disconnect with an exception.
                throw new InvalidOperationException("ChannelConnector is not running");
            }

            // Completes normally on a detached channel and faults on a channel or host error;
            // VcfLocalObserver sets both outcomes.
            await disconnectTcs.Task.WaitAsync(stoppingToken).ConfigureAwait(false);
            _logger.LogInformation("Agent disconnected");

            // show message in console
            Console.WriteLine("Cyleno Analytics service lost connection to the Cyleno ONE server");
            await OnDisconnectActionAsync(_endpoint!, null, stoppingToken);
        }
        catch (Exception ex)
        {
            _logger.LogInformation($"Agent disconnected with {ex.GetType().Name}: {ex.GetFullMessage()}");
            // When stopping, cancellation is rethrown, so OnDisconnectActionAsync is skipped and
            // ExecuteAsync leaves its loop.
            stoppingToken.ThrowIfCancellationRequested();

            // show message in console
            Console.WriteLine("Cyleno Analytics service lost connection to the Cyleno ONE server");
            Console.WriteLine("{0}: {1}", ex.GetType().Name, ex.GetFullMessage());
            await OnDisconnectActionAsync(_endpoint!, ex, stoppingToken);
        }
        finally
        {
            vcfSubscription?.Dispose();
        }
    }

    public Task StartAsync(ChannelConnector agentClient, CancellationToken cancellationToken)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        // A repeated StartAsync cancels the previous run's token but does not await the previous
        // task.
        _stoppingCts?.Cancel();
        _stoppingCts?.Dispose();
        _stoppingCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        var stoppingToken = _stoppingCts.Token;
        _onStartConnectedTcs.TrySetCanceled();
        _onStartConnectedTcs = new TaskCompletionSource();
        _executeTask = Task.Run(() => ExecuteAsync(agentClient, stoppingToken), cancellationToken);
        _executeTask
            .LogFault(logger: _logger)
            .Forget();

        return Task.CompletedTask;
    }

    public async Task StopAsync(CancellationToken cancellationToken)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        if (_executeTask == null || _stoppingCts == null)
        {
            return;
        }

        try
        {
            _onStartConnectedTcs.TrySetCanceled();
            await _stoppingCts.CancelAsync();
        }
        finally
        {
            var tcs = new TaskCompletionSource();
            // If the caller's token fires first, tcs is cancelled and WhenAny returns without
            // throwing, so StopAsync may return while the loop still runs.
            var registration = cancellationToken.Register(s => ((TaskCompletionSource)s!).SetCanceled(cancellationToken), tcs);
            try
            {
                await Task.WhenAny(_executeTask, tcs.Task).ConfigureAwait(false);
            }
            finally
            {
                await registration.DisposeAsync();
            }
        }
    }

    public void Dispose()
    {
        // Does not wait for the running task; later StartAsync or StopAsync calls throw
        // ObjectDisposedException.
        _disposed = true;

        _stoppingCts?.Cancel();
        _stoppingCts?.Dispose();
    }

    /// <summary>
    /// Turns connector state events into the outcome of one WorkingStage wait; other event types
    /// are ignored.
    /// </summary>
    private class VcfLocalObserver(TaskCompletionSource workingTcs) : IHostObserver<ChannelHostStateEvent>
    {
        void IHostObserver<ChannelHostStateEvent>.Notify(ChannelHostStateEvent subject)
        {
            switch (subject)
            {
                case ChannelHostChannelError chError:
                    // Try calls keep only the first outcome, so later events in the same pass are
                    // dropped.
                    workingTcs.TrySetException(chError.Error);
                    break;
                case ChannelHostError hostError:
                    workingTcs.TrySetException(hostError.Error);
                    break;
                case ChannelHostDetachChannel:
                    // Completion is delayed by 500 ms, so an error that arrives within that window
                    // sets the outcome instead.
                    Task.Delay(500)
                        .ContinueWith(_ => workingTcs.TrySetResult())
                        .Forget();
                    break;
            }
        }
    }
}
