/*
 * Runs connection attempts one at a time through a one-slot semaphore and leaves the real work to
 * subclasses in DoConnect and DoDisconnect. Connect checks State before and after taking the
 * semaphore, so callers waiting behind a successful attempt return without connecting again.
 * Subclasses report progress by assigning State or calling SetState, which stores the value and
 * raises Events. Reconnect by default runs Disconnect and then Connect.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection;

using MelneRio.Collector.Foundation.Apus.Connection;

internal abstract class BaseConnection(IDispenserService dispenserService) : Channel, IChannelConnectionService
{
    private readonly SemaphoreSlim _connectGuard = new(1);
    private readonly IDispenserService _dispenserService = dispenserService;
    private ChannelConnectionState _state;

    private class StateEvent(ChannelConnectionState state, string reason) : ChannelConnectionStateEvent
    {
        public override ChannelConnectionState State { get; } = state;
        public override string Reason { get; } = reason;
    }

    public async Task Connect(CancellationToken cancellation)
    {
        // Fast path without the semaphore when already connected.
        if (State == ChannelConnectionState.Connected)
            return;

        // If cancellation throws here, the slot was never taken, so this stays outside the try and
        // Release is not reached.
        await _connectGuard.WaitAsync(cancellation);

        try
        {
            // Another caller may have connected while this one waited.
            if (State == ChannelConnectionState.Connected)
                return;

            await DoConnect(cancellation);
        }
        finally
        {
            // Releasing in finally keeps a throwing DoConnect from blocking every later Connect.
            _connectGuard.Release();
        }
    }
    public Task Disconnect(CancellationToken cancellation) => DoDisconnect(cancellation);
    public Task Reconnect(CancellationToken cancellation) => DoReconnect(cancellation);

    /// <summary>
    /// The setter reports an empty reason; call SetState to give one.
    /// </summary>
    public ChannelConnectionState State { get { return _state; } protected set { SetState(value, ""); } }
    public event EventHandler<ChannelConnectionStateEvent>? Events;

    protected abstract Task DoConnect(CancellationToken cancellation);
    protected abstract Task DoDisconnect(CancellationToken cancellation);

    protected virtual async Task DoReconnect(CancellationToken cancellation)
    {
        await Disconnect(cancellation);
        await Connect(cancellation);
    }

    protected void SetState(ChannelConnectionState newState, string reason)
    {
        _state = newState;
        // Handlers run on the calling thread after the field is stored, so reading State inside
        // them gives the new value.
        Events?.Invoke(this, new StateEvent(newState, reason));
    }
}
