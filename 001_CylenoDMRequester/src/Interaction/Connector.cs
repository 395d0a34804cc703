/*
 * Keeps one reader and one writer that stay in place while the Channel behind them connects, drops
 * or is replaced. A shared ChannelController holds the current channel and an availability signal.
 * Channel events flip that signal and are raised again on the connector. Wait and read/write loops
 * sleep on the signal until a channel can serve them. The client variant wraps a given channel and
 * passes calls straight through. The server variant starts with no channel, gets one through
 * SetChannel, and routes traffic through one-message ports, so each operation runs as a wait
 * followed by a try.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Channels;

using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace Cyleno.DM.Requester.Interaction;

internal abstract partial class Connector : Channel
{
    /// <summary>
    /// In the shown implementations this swaps the wrapped channel under the handling lock and
    /// moves the event subscription to it. A null channel leaves the connector unavailable.
    /// </summary>
    public abstract Task SetChannel (Channel channel);
    public abstract Task Attach (Channel channel);
    public abstract Task<Channel> Detach ();
    public abstract Task Close ();

    private static partial class Types
    {
        /// <summary>
        /// Capacity one with DropOldest means a write to a full port replaces the held message
        /// instead of failing. One port therefore holds at most the latest message not yet taken.
        /// </summary>
        private static global::System.Threading.Channels.Channel<Message> CreatePort ()
        => global::System.Threading.Channels.Channel.CreateBounded<Message> (new BoundedChannelOptions (1)
                                                                    {
                                                                        SingleWriter = true,
                                                                        SingleReader = true,
                                                                        FullMode = BoundedChannelFullMode.DropOldest
                                                                    });

        public static partial class Client
        {
            /// <summary>
            /// Builds a connector around an existing channel and takes its state and availability
            /// from that channel right away.
            /// </summary>
            public static Interaction.Connector Create (
                Channel channel,
                ILoggerFactory?
                    factory = null
            ) => new Connector (channel, factory);

            /// <summary>
            /// Thin adapter that passes each writer call to the connector's IWriter side, so the
            /// public Writer type needs no channel logic.
            /// </summary>
            private class Writer : Interaction.Writer
            {
                private readonly IWriter _Writer;

                public Writer (IWriter writer) => _Writer = writer;

                public override bool TryWrite (
                    Message message
                ) => _Writer.TryWrite (message);

                public override ValueTask<bool> WaitToWriteAsync (
                    CancellationToken cancellation = default(CancellationToken)
                ) => _Writer.WaitToWriteAsync (cancellation);
            }

            /// <summary>
            /// Thin adapter that passes each reader call to the connector's IReader side.
            /// </summary>
            private class Reader : Interaction.Reader
            {
                private readonly IReader _Reader;

                public Reader (IReader reader) => _Reader = reader;

                /// <summary>
                /// Always claims peek support. When no channel is set, a peek simply returns false.
                /// </summary>
                public override bool CanPeek => true;

                public override bool TryPeek (
                    [MaybeNullWhen (false)]
                    out Message? message
                ) => _Reader.TryPeek (out message);

                public override bool TryRead (
                    [MaybeNullWhen (false)]
                    out Message? message
                ) => _Reader.TryRead (out message);

                public override ValueTask<bool> WaitToReadAsync (
                    CancellationToken cancellation = default(CancellationToken)
                ) => _Reader.WaitToReadAsync (cancellation);
            }

            private partial class
                Connector :
                    Types
                       .Connector,
                    IWriter,
                    IReader
            {
                /// <summary>
                /// Holds the current channel and the availability signal that the read and write
                /// loops wait on.
                /// </summary>
                protected readonly ChannelController _Controller;
                private            bool              _CanPeek;

                private readonly SemaphoreSlim _Failed          = new SemaphoreSlim (1, 1);
                private readonly SemaphoreSlim _Writing         = new SemaphoreSlim (0, 1);
                private readonly SemaphoreSlim _Reading         = new SemaphoreSlim (0, 1);
                /// <summary>
                /// Starts without a permit, so an event arriving before the constructor finishes
                /// blocks until the constructor releases it.
                /// </summary>
                private readonly SemaphoreSlim _ChannelHandling = new SemaphoreSlim (0, 1);

                public Connector (
                    Channel          channel,
                    ILoggerFactory?
                        factory = null
                )
                    : base (factory)
                {
                    _CanPeek    = channel.Reader.CanPeek;
                    _Controller = new ChannelController (channel, factory);

                    _Controller.Events += ChannelEvents;

                    // The initial state comes from the channel itself. Only a Connected channel
                    // opens the availability signal.
                    _Controller.SetAvailable (  ( _State = channel.State ) == ChannelState.Connected );

                    // Released only after state and availability are set, so the first handled
                    // event sees a finished setup.
                    _ChannelHandling.Release ();

                    // Both adapters receive this connector as their IReader/IWriter, so every
                    // public read and write comes back through the members below.
                    Reader = new Types.Client.Reader (this);
                    Writer = new Types.Client.Writer (this);
                }

                /// <summary>
                /// A Connected event opens availability and sets state to Connected. Any other
                /// event closes availability, but only if the state was Connected, and then moves
                /// the state to Connecting. For example, two disconnect-type events in a row close
                /// the signal once; the second only sets Connecting again.
                /// </summary>
                private async void ChannelEvents (
                    object?       sender,
                    ChannelEvent @event
                )
                {
                    // A blocking wait that serializes event handling with SetChannel, which takes
                    // the same semaphore.
                    _ChannelHandling.Wait ();

                    switch (@event)
                    {
                        case ChannelEvent.Connected:
                            await _Controller.SetAvailableAsync (true);

                            _State = ChannelState.Connected;

                            break;
                        default:
                            switch (_State)
                            {
                                case ChannelState.Connected:
                                    await _Controller.SetAvailableAsync (false);

                                    break;
                            }

                            _State = ChannelState.Connecting;

                            break;
                    }

                    // Raised after the state update, so a subscriber that reads State sees the new
                    // value.
                    Raise (@event);

                    _ChannelHandling.Release ();
                }

                /// <summary>
                /// Returns false with a null message when no channel is set or the channel's peek
                /// throws.
                /// </summary>
                bool IReader.TryPeek (
                    [MaybeNullWhen (false)]
                    out Message? message
                )
                {
                    try
                    {
                        // With no channel, the assignment clears message and the comparison yields
                        // false in one expression.
                        return _Controller.TryGetReader (out var reader)
                               ? reader.TryPeek (out message)
                               : null != ( message = null );
                    }
                    catch
                    {
                        message = null;
                    }

                    return false;
                }

                bool IReader.TryRead (
                    [MaybeNullWhen (false)]
                    out Message? message
                )
                {
                    try
                    {
                        return _Controller.TryGetReader (out var reader)
                               ? reader.TryRead (out message)
                               : null != ( message = null );
                    }
                    catch
                    {
                        message = null;
                    }

                    return false;
                }

                /// <summary>
                /// Loops until a channel answers. With no channel, or when the channel's wait
                /// throws, it sleeps on the availability signal and tries again. A cancelled token
                /// makes WaitAvailable throw out of the catch block, which ends the loop. While the
                /// signal is already open, that sleep returns at once, so a failing channel is
                /// retried immediately.
                /// </summary>
                async ValueTask<bool> IReader.WaitToReadAsync (
                    CancellationToken cancellation
                )
                {
                    var read = false;

                    while (true)
                    {
                        try
                        {
                            if (_Controller.TryGetReader (out var reader))
                            {
                                read = await reader.WaitToReadAsync (cancellation);

                                break;
                            }

                            await _Controller.WaitAvailable (cancellation);
                        }
                        catch
                        {
                            await _Controller.WaitAvailable (cancellation);
                        }
                    }

                    return read;
                }

                /// <summary>
                /// Any exception from the channel is reported as a failed write rather than thrown.
                /// </summary>
                bool IWriter.TryWrite (
                    Message message
                )
                {
                    try
                    {
                        return _Controller.TryGetWriter (out var reader)
                               && reader.TryWrite (message);
                    }
                    catch
                    {
                        // ignored
                    }

                    return false;
                }

                /// <summary>
                /// Follows the same retry pattern as WaitToReadAsync, but for the channel's writer.
                /// </summary>
                async ValueTask<bool> IWriter.WaitToWriteAsync (
                    CancellationToken cancellation
                )
                {
                    var write = false;

                    while (true)
                    {
                        try
                        {
                            if (_Controller.TryGetWriter (out var writer))
                            {
                                write = await writer.WaitToWriteAsync (cancellation);

                                break;
                            }

                            await _Controller.WaitAvailable (cancellation);
                        }
                        catch
                        {
                            await _Controller.WaitAvailable (cancellation);
                        }
                    }

                    return write;
                }

                /// <summary>
                /// Runs without awaiting anything and returns a completed task. The handling lock
                /// keeps an event on the old channel from interleaving with the swap.
                /// </summary>
                public override Task SetChannel (
                    Channel? channel
                )
                {
                    // Unsubscribes before the swap because the controller's Events accessor acts
                    // on whatever channel it currently holds. After the swap, this removal would
                    // hit the new channel.
                    _Controller.Events -= ChannelEvents;

                    _ChannelHandling.Wait ();

                    // Closes availability first, so waiters keep sleeping until the new channel is
                    // known to be connected.
                    _Controller.SetAvailable (false);
                    _Controller.Channel = channel;

                    if (channel is not null)
                    {
                        _Controller.Events += ChannelEvents;

                        // The non-locking SetAvailable is used here, and it keeps the signal
                        // closed for a null channel.
                        _Controller.SetAvailable (  channel.State == ChannelState.Connected );
                    }

                    _ChannelHandling.Release ();

                    return Task.CompletedTask;
                }
            }
        }

        /// <summary>
        /// Shared base for both variants. It holds the exposed State and the logger, and raises
        /// events without letting a handler's exception escape.
        /// </summary>
        private abstract class Connector : Interaction.Connector
        {
            /// <summary>
            /// Written only by the derived connectors' event handlers, constructors and SetChannel.
            /// </summary>
            protected ChannelState _State;

            protected readonly ILogger _Logger;

            protected Connector (
                ILoggerFactory?
                    factory
            ) => _Logger = factory?.CreateLogger ($"Requester.Connector") ?? NullLogger.Instance;

            protected override ILogger Logger => _Logger;

            /// <summary>
            /// Wraps RaiseEvent so a failing subscriber cannot break the event handler that calls
            /// it. The failure is logged with the event's runtime type.
            /// </summary>
            protected void Raise (
                ChannelEvent @event
            )
            {
                try
                {
                    RaiseEvent (@event);
                }
                catch
                {
                    _Logger.LogError ($"Failed to raise an event of type: " + $"\"{@event.GetType ()}\"");
                }
            }

            public override ChannelState State => _State;

            /// <summary>
            /// Tracks which channel is current and whether it can serve traffic. Availability is
            /// exposed as a completion source that waiters await.
            /// </summary>
            protected class ChannelController
            {
                /// <summary>
                /// Mirrors whether _Availability is completed: true means it is completed, false
                /// means a fresh pending one is in place.
                /// </summary>
                private          bool                        _IsAvailable;
                private          Channel?                    _Channel;
                /// <summary>
                /// Completed while available. It is swapped for a new pending instance when
                /// availability is lost, so earlier waiters stay released and later ones block.
                /// </summary>
                private          TaskCompletionSource        _Availability = new TaskCompletionSource ();
                /// <summary>
                /// A single permit acts as a lock: SetAvailableAsync and GetAvailabilityAsync both
                /// take it, so reading the completion source never interleaves with replacing
                /// it.
                /// </summary>
                private readonly SemaphoreSlim               _Available    = new SemaphoreSlim (1, 1);
                private readonly ILogger                     _Logger;

                public ChannelController (
                    Channel? channel = null,
                    ILoggerFactory?
                        factory = null
                )
                {
                    _Channel = channel;
                    _Logger  = ( factory?.CreateLogger ($"Connector.Source") ) ?? NullLogger.Instance;
                }

                public Channel? Channel {
                    get => _Channel;
                    set => _Channel = value;
                }

                /// <summary>
                /// Sets the flag and brings the completion source in line with it, so it is meant
                /// for setup and swaps; a null channel is never available.
                /// </summary>
                public void SetAvailable (
                    bool available
                )
                {
                    // For example, SetAvailable(true) with no channel becomes false, and nothing
                    // is completed.
                    available = _Channel is not null && available;

                    if (_IsAvailable && !available)
                    {
                        // A fresh pending source replaces the completed one, so the next
                        // WaitAvailable blocks again.
                        Interlocked.Exchange (ref _Availability, new TaskCompletionSource ());
                    }
                    else if (!_IsAvailable && available)
                    {
                        // Completing the current source releases every waiter that holds its task.
                        _Availability.TrySetResult ();
                    }

                    _IsAvailable = available;
                }

                /// <summary>
                /// Makes the same transitions as SetAvailable, but under the semaphore and without
                /// forcing false for a missing channel. Setting the value it already has does
                /// nothing.
                /// </summary>
                public async Task SetAvailableAsync (
                    bool available
                )
                {
                    await _Available.WaitAsync ();

                    if (_IsAvailable && !available)
                    {
                        _IsAvailable = available;

                        Interlocked.Exchange (ref _Availability, new TaskCompletionSource ());
                    }
                    else if (!_IsAvailable && available)
                    {
                        _IsAvailable = available;

                        _Availability.TrySetResult ();
                    }

                    _Available.Release ();
                }

                /// <summary>
                /// Takes the current task under the lock so a concurrent swap cannot hand out a
                /// stale source mid-replacement. The caller awaits the returned inner task.
                /// </summary>
                private async Task<Task> GetAvailabilityAsync ()
                {
                    try
                    {
                        await _Available.WaitAsync (CancellationToken.None);

                        return _Availability.Task;
                    }
                    finally
                    {
                        _Available.Release ();
                    }
                }

                /// <summary>
                /// Returns once availability is signalled. It throws OperationCanceledException if
                /// the caller's token is cancelled, even when availability also arrived.
                /// </summary>
                public async Task WaitAvailable (
                    CancellationToken cancellation
                )
                {
                    try
                    {
                        // Cleaner exists only to stop the infinite delay once availability wins.
                        // Trigger also links it to the caller's token, so cancellation ends the
                        // delay too.
                        using var Cleaner = new CancellationTokenSource ();
                        using var Trigger = CancellationTokenSource.CreateLinkedTokenSource (cancellation,
                                  Cleaner.Token);

                        // The first await gets the availability task. WhenAny then waits for that
                        // task or for the delay to end through cancellation.
                        await Task.WhenAny (await GetAvailabilityAsync (), Task.Delay (Timeout.Infinite, Trigger.Token));
                            
                        Cleaner.Cancel();
                    }
                    catch (OperationCanceledException)
                    {
                    }
                    finally
                    {
                        // The only way cancellation reaches the caller. Any
                        // OperationCanceledException raised inside is swallowed and replaced by
                        // this check.
                        cancellation.ThrowIfCancellationRequested ();
                    }
                }

                /// <summary>
                /// True whenever a channel is set, even while it is unavailable. Availability only
                /// decides whether the loops sleep after a failure.
                /// </summary>
                public bool TryGetReader (
                    [NotNullWhen(true)] out ChannelReader<Message>? reader
                ) => null != ( reader = _Channel?.Reader );

                public bool TryGetWriter (
                    [NotNullWhen(true)] out ChannelWriter<Message>? writer
                ) => null != ( writer = _Channel?.Writer );

                /// <summary>
                /// Forwards handlers to the current channel. With no channel, add and remove do
                /// nothing, so SetChannel must subscribe again after each swap.
                /// </summary>
                public event EventHandler<ChannelEvent> Events
                {
                    add
                    {
                        if (_Channel is not null)
                        {
                            _Channel.Events += value;
                        }
                    }
                    remove
                    {
                        if (_Channel is not null)
                        {
                            _Channel.Events -= value;
                        }
                    }
                }
            }
        }

        public static partial class Server
        {
            /// <summary>
            /// Builds a connector with no channel and state Connecting. Traffic waits until
            /// SetChannel supplies a connected channel.
            /// </summary>
            public static Interaction.Connector Create (
                ILoggerFactory?
                    factory = null
            ) => new Connector (factory);

            /// <summary>
            /// Turns a blocking ReadAsync into wait-then-read. WaitToReadAsync fetches one message
            /// into the port and sets _Processed; the next TryRead returns it and clears the flag.
            /// A TryRead without a prior wait returns false.
            /// </summary>
            private class Reader : Interaction.Reader
            {
                private readonly IReader _Reader;

                /// <summary>
                /// Set by a completed wait and cleared by TryRead. It marks that the port holds a
                /// message fetched for the caller.
                /// </summary>
                private          bool             _Processed;
                /// <summary>
                /// Created once per reader, so each reader buffers its own message.
                /// </summary>
                private readonly Channel<Message> _Port = CreatePort ();

                public Reader (IReader reader) => _Reader = reader;

                /// <summary>
                /// Peek support is reported only while a fetched message is waiting.
                /// </summary>
                public override bool CanPeek => _Processed;

                public override bool TryPeek (
                    [MaybeNullWhen (false)]
                    out Message? message
                )
                {
                    // The port's result is ignored. Success is decided by _Processed alone.
                    _Port.Reader.TryPeek (out var port);

                    message = port;

                    return _Processed;
                }

                public override bool TryRead (
                    [MaybeNullWhen (false)]
                    out Message? message
                )
                {
                    _Port.Reader.TryRead (out var port);

                    message = port;

                    // Returns the flag's old value and clears it. After one wait, the first
                    // TryRead returns true and a second returns false.
                    return _Processed
                           && !( _Processed = false );
                }

                /// <summary>
                /// Awaits the connector's ReadAsync, which keeps retrying until a channel delivers
                /// a message. It returns true or throws, never false.
                /// </summary>
                public override async ValueTask<bool> WaitToReadAsync (
                    CancellationToken cancellation = default(CancellationToken)
                )
                {
                    var Port    = _Port.Writer;
                    var Message = await _Reader.ReadAsync (cancellation);

                    Port.TryWrite (Message);

                    return _Processed = true;
                }
            }

            /// <summary>
            /// Turns a blocking WriteAsync into the usual WaitToWriteAsync/TryWrite loop. The first
            /// TryWrite parks the message in the port and returns false. The next wait sends it and
            /// sets _Processed. The following TryWrite returns true without keeping its argument.
            /// </summary>
            private class Writer : Interaction.Writer
            {
                private readonly IWriter _Writer;

                /// <summary>
                /// Set once a parked message has been written to the connector, and cleared by the
                /// next TryWrite.
                /// </summary>
                private          bool             _Processed;
                private readonly Channel<Message> _Port = CreatePort ();

                public Writer (IWriter writer) => _Writer = writer;

                public override bool TryWrite (
                    Message message
                )
                {
                    // Reports true, keeping nothing, only if the previous wait delivered a
                    // message; otherwise the message waits in the port for the next wait.
                    if (_Processed)
                        return !( _Processed = false );

                    // If a message is already parked, DropOldest replaces it with this one.
                    _Port.Writer.TryWrite (message);

                    return false;
                }

                /// <summary>
                /// When a message is parked, it is sent through the connector's retrying WriteAsync
                /// before the wait reports true.
                /// </summary>
                public override async ValueTask<bool> WaitToWriteAsync (
                    CancellationToken cancellation = default(CancellationToken)
                )
                {
                    var Writer  = _Writer;

                    // An empty port has nothing to send: the caller may write now.
                    if (!_Port.Reader.TryRead (out var Message))
                        return true;

                    await Writer.WriteAsync (Message, cancellation);

                    return _Processed = true;
                }
            }

            private partial class
                Connector :
                    Types
                       .Connector,
                    IWriter,
                    IReader
            {
                /// <summary>
                /// Starts with no channel. SetChannel fills it in later.
                /// </summary>
                protected readonly ChannelController _Controller;
                private            bool              _CanPeek;

                /// <summary>
                /// Starts with a permit because no setup has to finish before events or SetChannel
                /// may run.
                /// </summary>
                private readonly SemaphoreSlim _ChannelHandling = new SemaphoreSlim (1, 1);

                public Connector (
                    ILoggerFactory?
                        factory = null
                )
                    : base (factory)
                {
                    // No event subscription is made here: with no channel, the controller's Events
                    // accessor would ignore it. SetChannel subscribes instead.
                    _Controller = new ChannelController (factory: factory);
                    _State      = ChannelState.Connecting;

                    Reader = new Types.Server.Reader (this);
                    Writer = new Types.Server.Writer (this);
                }

                /// <summary>
                /// Makes the same state transitions as the client handler, but waits asynchronously
                /// for the handling lock.
                /// </summary>
                private async void ChannelEvents (
                    object?       sender,
                    ChannelEvent @event
                )
                {
                    await _ChannelHandling.WaitAsync ();

                    switch (@event)
                    {
                        case ChannelEvent.Connected:
                            await _Controller.SetAvailableAsync (true);

                            _State = ChannelState.Connected;

                            break;
                        default:
                            switch (_State)
                            {
                                case ChannelState.Connected:
                                    await _Controller.SetAvailableAsync (false);

                                    break;
                            }

                            _State = ChannelState.Connecting;

                            break;
                    }

                    Raise (@event);

                    _ChannelHandling.Release ();
                }

                protected override ILogger Logger => _Logger;

                /// <summary>
                /// Peeking is not supported on this side, so it always returns false with a null
                /// message.
                /// </summary>
                bool IReader.TryPeek (
                    [MaybeNullWhen (false)]
                    out Message? message
                )
                {
                    message = null;

                    return false;
                }

                /// <summary>
                /// Returns false with a null message when no channel is set or the channel throws.
                /// </summary>
                bool IReader.TryRead (
                    [MaybeNullWhen (false)]
                    out Message? message
                )
                {
                    try
                    {
                        return _Controller.TryGetReader (out var reader)
                               ? reader.TryRead (out message)
                               : null != ( message = null );
                    }
                    catch
                    {
                        message = null;
                    }

                    return false;
                }

                /// <summary>
                /// Uses the same retry loop as the client side: it waits for availability when
                /// there is no channel or after a failure, and leaves only on success or
                /// cancellation.
                /// </summary>
                async ValueTask<bool> IReader.WaitToReadAsync (
                    CancellationToken cancellation
                )
                {
                    var read = false;

                    while (true)
                    {
                        try
                        {
                            if (_Controller.TryGetReader (out var reader))
                            {
                                read = await reader.WaitToReadAsync (cancellation);

                                break;
                            }

                            await _Controller.WaitAvailable (cancellation);
                        }
                        catch
                        {
                            await _Controller.WaitAvailable (cancellation);
                        }
                    }

                    return read;
                }

                /// <summary>
                /// Retries until some channel yields a message, sleeping on availability in
                /// between. The server Reader's WaitToReadAsync depends on this blocking read.
                /// </summary>
                async ValueTask<Message> IReader.ReadAsync (
                    CancellationToken cancellation
                )
                {
                    Message message;

                    while (true)
                    {
                        try
                        {
                            if (_Controller.TryGetReader (out var reader))
                            {
                                message = await reader.ReadAsync (cancellation);

                                break;
                            }

                            await _Controller.WaitAvailable (cancellation);
                        }
                        catch
                        {
                            await _Controller.WaitAvailable (cancellation);
                        }
                    }

                    return message;
                }

                /// <summary>
                /// Any exception from the channel is reported as a failed write.
                /// </summary>
                bool IWriter.TryWrite (
                    Message message
                )
                {
                    try
                    {
                        return _Controller.TryGetWriter (out var reader)
                               && reader.TryWrite (message);
                    }
                    catch
                    {
                        // ignored
                    }

                    return false;
                }

                /// <summary>
                /// Uses the same retry pattern as WaitToReadAsync, applied to the channel's writer.
                /// </summary>
                async ValueTask<bool> IWriter.WaitToWriteAsync (
                    CancellationToken cancellation
                )
                {
                    var write = false;

                    while (true)
                    {
                        try
                        {
                            if (_Controller.TryGetWriter (out var writer))
                            {
                                write = await writer.WaitToWriteAsync (cancellation);

                                break;
                            }

                            await _Controller.WaitAvailable (cancellation);
                        }
                        catch
                        {
                            await _Controller.WaitAvailable (cancellation);
                        }
                    }

                    return write;
                }

                /// <summary>
                /// Retries until some channel accepts the message. A lost or swapped channel makes
                /// it wait for availability and try again on whichever channel is current.
                /// </summary>
                async ValueTask IWriter.WriteAsync (
                    Message           message,
                    CancellationToken cancellation
                )
                {
                    while (true)
                    {
                        try
                        {
                            if (_Controller.TryGetWriter (out var writer))
                            {
                                await writer.WriteAsync (message, cancellation);

                                break;
                            }

                            await _Controller.WaitAvailable (cancellation);
                        }
                        catch
                        {
                            await _Controller.WaitAvailable (cancellation);
                        }
                    }
                }

                /// <summary>
                /// Mirrors the client swap, but also refreshes State from the new channel and
                /// announces an already-connected channel to this connector's subscribers.
                /// </summary>
                public override async Task SetChannel (
                    Channel? channel
                )
                {
                    // Unsubscribes before the swap, because the Events accessor acts on the
                    // channel current at the time of the call.
                    _Controller.Events -= ChannelEvents;

                    await _ChannelHandling.WaitAsync ();

                    // Availability is closed only when the state says it was opened.
                    switch (_State)
                    {
                        case ChannelState.Connected:
                            await _Controller.SetAvailableAsync (false);

                            break;
                    }

                    _Controller.Channel = channel;

                    if (channel is not null)
                    {
                        _CanPeek = channel.Reader.CanPeek;

                        _Controller.Events += ChannelEvents;

                        // State is copied from the new channel. If it is Connected, waiting loops
                        // are released.
                        switch (_State = channel.State)
                        {
                            case ChannelState.Connected:
                                await _Controller.SetAvailableAsync (true);

                                break;
                        }

                        switch (_State)
                        {
                            case ChannelState.Connected:
                                // The new channel's state was read directly rather than delivered
                                // as an event, so subscribers are told of the connection here.
                                Raise (new ChannelEvent.Connected (TimeSpan.Zero, 0));

                                break;
                        }
                    }

                    _ChannelHandling.Release ();
                }
            }
        }

        /// <summary>
        /// The operations the Reader adapters call on their connector. Each connector implements
        /// them by explicit interface implementation.
        /// </summary>
        private interface IReader
        {
            bool TryPeek (
                [MaybeNullWhen (false)]
                out Message? message
            );

            bool TryRead (
                [MaybeNullWhen (false)]
                out Message? message
            );

            ValueTask<bool> WaitToReadAsync (
                CancellationToken cancellation = default(CancellationToken)
            );

            ValueTask<Message> ReadAsync (
                CancellationToken cancellation = default(CancellationToken)
            );
        }

        /// <summary>
        /// The operations the Writer adapters call on their connector.
        /// </summary>
        private interface IWriter
        {
            bool TryWrite (
                Message message
            );

            ValueTask<bool> WaitToWriteAsync (
                CancellationToken cancellation = default(CancellationToken)
            );

            ValueTask WriteAsync (
                Message           message,
                CancellationToken cancellation = default(CancellationToken)
            );
        }
    }

    /// <summary>
    /// Creates the client variant around the given channel.
    /// </summary>
    public static Connector Client (
        Channel        channel,
        ILoggerFactory?
            factory = null
    ) => Types.Client.Create (channel, factory);

    /// <summary>
    /// Creates the server variant, which starts with no channel.
    /// </summary>
    public static Connector Server (
        ILoggerFactory?
            factory = null
    ) => Types.Server.Create (factory);
}
