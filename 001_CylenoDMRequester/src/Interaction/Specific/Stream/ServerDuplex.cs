/*
 * Server side of the stream duplex. After a stream fails, it does not fetch a new one at once: it
 * waits until the provider reports the Revoked state. Provider events wake the waiter through a
 * TaskCompletionSource, which lives in a field shared with the event handler. The handler is
 * subscribed in the constructor and removed in DisposeAsync.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Cyleno.DM.Requester.Interaction.Specific.Stream;

internal class ServerDuplex : StreamDuplex
{
    public ServerDuplex(IStreamProvider streamProvider, ILogger logger) : base(streamProvider, logger)
    {
        _streamProvider.Events += StreamProviderOnEvents;
    }

    /// <summary>
    /// Passing null means no stream is treated as broken, so this only opens a stream if none
    /// exists.
    /// </summary>
    public override async Task Connect(CancellationToken cancellation = default) { await GetCurrentStream(null!, cancellation); }

    private void StreamProviderOnEvents(object? sender, StreamState state)
    {
        Logger.Log(LogLevel.Information, $"Stream switched to state '{state}'");
        if (state == StreamState.Revoked)
        {
            // Completes the waiter created in GetCurrentStream; if no wait is pending, the field
            // is null and nothing happens.
            _newStreamWaiter?.TrySetResult();
        }
    }

    /// <summary>
    /// Written by the waiting method and read by the provider's event handler.
    /// </summary>
    private volatile TaskCompletionSource? _newStreamWaiter;
    protected override async Task<System.IO.Stream> GetCurrentStream(System.IO.Stream brokenStream, CancellationToken cancellation)
    {
        await _streamGuard.WaitAsync(cancellation);
        try
        {
            if (_currentStream == null)
            {
                // Unlike the client, a missing stream is opened lazily here, so use after Reset
                // reconnects without an explicit Connect.
                _currentStream = await _streamProvider.GetStreamAsync(cancellation);
            }
            if (_currentStream == brokenStream)
            {
                try
                {
                    await _currentStream.DisposeAsync();
                }
                catch
                {
                }
                // The waiter is created before State is checked, so a Revoked event arriving after
                // this point completes it; the loop re-checks State after each wake.
                _newStreamWaiter = new TaskCompletionSource();
                while (_streamProvider.State != StreamState.Revoked)
                {
                    Logger.Log(LogLevel.Information, "Waiting for new stream");
                    await _newStreamWaiter.Task.WaitAsync(cancellation);
                }
                _currentStream = await _streamProvider.GetStreamAsync(cancellation);
            }
            return _currentStream;
        }
        finally
        {
            _streamGuard.Release();
        }
    }

    public override ValueTask DisposeAsync()
    {
        _streamProvider.Events -= StreamProviderOnEvents;
        return base.DisposeAsync();
    }
}
