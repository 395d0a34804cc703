using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.SPP.Communication.Diagnostics;
using Cyleno.SPP.Communication.Logging;
using Cyleno.SPP.Communication.Messages;
using Cyleno.SPP.Communication.TypeProvider;
using ProtoBuf;

namespace Cyleno.SPP.Communication.Session;

/// <summary>
/// One open connection: reads its frames, runs the calls meant for this pier, completes the calls made on it,
/// feeds its streams, and passes calls and streams meant for other piers on to the connection they go to.
/// </summary>
public sealed class ChannelSession
{
    /// <summary>
    /// 256 * 1024 * 1024 = 268,435,456 bytes. A header claiming more, or a negative length, throws
    /// InvalidDataException, which ends the read loop and closes the connection.
    /// </summary>
    private const int MaxFrameLength = 256 * 1024 * 1024;
    /// <summary>
    /// A call that has passed 16 relays without reaching its pier is refused with
    /// NamedPierNotFound, so routing loops end.
    /// </summary>
    private const int MaxHops = 16;
    private const int ProbeTimeoutMilliseconds = 30000;

    private readonly IChannel _channel;
    private readonly Stream _stream;
    private readonly LoggerBase _log;
    /// <summary>
    /// Only one frame is written at a time, so frames from concurrent senders never interleave on
    /// the stream.
    /// </summary>
    private readonly SemaphoreSlim _writeLock = new SemaphoreSlim(1, 1);
    /// <summary>
    /// Calls made over this connection that wait for an answer. Each leaves on its answer, on
    /// timeout or cancel, or on Close.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, TaskCompletionSource<ResultMessage>> _pendingCalls = new();
    /// <summary>
    /// Calls being run here, by id, so that a cancel frame can reach them.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, CancellationTokenSource> _incomingCalls = new();
    /// <summary>
    /// Streams whose end is on this pier, by stream id.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, RpcUserStream> _streams = new();
    // Calls passed on through this connection, by id: the connection their answer goes back to.
    private readonly ConcurrentDictionary<Guid, ChannelSession> _relayedAnswers = new();
    // Calls that came in here and were passed on, by id: the connection a cancel goes on to.
    private readonly ConcurrentDictionary<Guid, ChannelSession> _relayedCancels = new();
    /// <summary>
    /// Streams passed through, by id. The same StreamRelay object sits in both sessions it joins.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, StreamRelay> _relayedStreams = new();
    /// <summary>
    /// 0 while open, 1 once Close has run. It never goes back to 0.
    /// </summary>
    private int _closed;

    internal ChannelSession(ChannelHostBase host, IChannel channel, Stream stream, ChannelEndPoint endPoint, LoggerBase log)
    {
        Host = host;
        _channel = channel;
        _stream = stream;
        _log = log;
        EndPoint = endPoint;
        endPoint.Session = this;
    }

    public ChannelEndPoint EndPoint { get; }

    internal ChannelHostBase Host { get; }

    internal bool IsClosed => Volatile.Read(ref _closed) != 0;

    /// <summary>
    /// Not awaited. The loop always ends in Close, so its errors surface there.
    /// </summary>
    internal void Start() => _ = Task.Run(ReadLoopAsync);

    /// <summary>
    /// Calls a method of a contract on the other side (or on targetPier behind it) and returns its decoded
    /// result; a OneWay call returns once sent.
    /// </summary>
    internal async Task<object> InvokeAsync(string targetPier, ContractTypeInfo contract, ContractTypeInfo.RemoteMethod method, object[] args)
    {
        var call = new CallMessage
        {
            CallId = Guid.NewGuid(),
            TargetPier = targetPier,
            Contract = contract.Name,
            Method = method.Name,
            OneWay = method.OneWay
        };
        var streams = new List<RpcUserStream>();
        var cancel = CancellationToken.None;
        // CancellationToken parameters are not sent. They only decide when this side gives up, so
        // the wire arguments skip those positions. ReadArguments skips the same positions on the
        // other side.
        for (var i = 0; i < method.Parameters.Length; i++)
        {
            var type = method.Parameters[i].ParameterType;
            if (type == typeof(CancellationToken))
                cancel = (CancellationToken)args[i];
            else
                call.Args.Add(WriteValue(type, args[i], call.StreamIds, streams));
        }

        var result = await CallAsync(call, streams, method.TimeoutMilliseconds, cancel).ConfigureAwait(false);
        // Only a OneWay call returns no result message.
        if (result == null)
            return null;
        if (result.Error != null)
            throw result.Error.ToException();
        // Methods with no value type return null.
        return method.ValueType == null ? null : ReadValue(method.ValueType, result.Value);
    }

    /// <summary>
    /// Asks targetPier whether it publishes the contract; fails with NamedPierNotFound when the pier is not
    /// reached, InternalException when the contract is not published there.
    /// </summary>
    internal async Task ProbeAsync(string targetPier, string contractName)
    {
        // An empty method name marks a probe. DispatchAsync then only looks up the contract.
        var call = new CallMessage { CallId = Guid.NewGuid(), TargetPier = targetPier, Contract = contractName, Method = "" };
        var result = await CallAsync(call, new List<RpcUserStream>(), ProbeTimeoutMilliseconds, CancellationToken.None).ConfigureAwait(false);
        if (result.Error != null)
            throw result.Error.ToException();
    }

    internal Task SendStreamAsync(StreamMessage message, CancellationToken cancellationToken)
        => SendAsync(new Frame { Stream = message }, cancellationToken);

    internal void ForgetStream(Guid id) => _streams.TryRemove(id, out _);

    /// <summary>
    /// Closes the connection once: calls waiting on it fail with EndpointShutdownException, calls it runs are
    /// cancelled, its streams and the calls and streams passed through it are ended with the error.
    /// </summary>
    internal void Close(Exception error)
    {
        // Only the first caller, whether the read loop or a failed send, runs the shutdown. Later
        // calls return at once.
        if (Interlocked.Exchange(ref _closed, 1) != 0)
            return;

        try
        {
            // Disposing the stream also ends the pending read, so the read loop exits.
            _stream.Dispose();
        }
        catch
        {
            // Already broken.
        }

        _channel.Dispose();

        var shutdown = new EndpointShutdownException($"The channel to {EndPoint.RemoteEndpoint} is closed", error);
        // TryRemove per id completes each call once, even if an answer or GiveUp races with Close.
        foreach (var id in _pendingCalls.Keys)
        {
            if (_pendingCalls.TryRemove(id, out var pending))
                pending.TrySetException(shutdown);
        }

        // Running calls are cancelled. Their answers then fail to send on the closed session and
        // are logged.
        foreach (var cancellation in _incomingCalls.Values)
            CancelQuietly(cancellation);

        foreach (var stream in _streams.Values)
            stream.OnClosed(error);

        var shutdownInfo = RemoteErrorInfo.FromException(shutdown);
        // Callers whose calls went out through this connection get the shutdown error on their own
        // connection. Their cancel route is dropped.
        foreach (var (callId, origin) in _relayedAnswers)
        {
            origin._relayedCancels.TryRemove(callId, out _);
            _ = origin.SendQuietlyAsync(new Frame { Result = new ResultMessage { CallId = callId, Error = shutdownInfo } });
        }

        // The other end of each stream passed through is told the stream ended with the error.
        foreach (var (streamId, relay) in _relayedStreams)
        {
            var other = relay.Other(this);
            other._relayedStreams.TryRemove(streamId, out _);
            _ = other.SendQuietlyAsync(new Frame { Stream = new StreamMessage { StreamId = streamId, End = true, Error = shutdownInfo } });
        }

        // The host learns of the close before the endpoint raises its disconnect event.
        Host.OnSessionClosed(this, error);
        EndPoint.RaiseDisconnect();
    }

    internal static void WriteFrame(Stream stream, Frame frame)
    {
        // Takes no write lock and writes the whole frame in one call.
        stream.Write(Encode(frame));
        stream.Flush();
    }

    /// <summary>
    /// Reads one frame with blocking reads (so the stream's read timeout applies); null at the end of the stream.
    /// </summary>
    internal static Frame ReadFrame(Stream stream)
    {
        // A frame is a 4-byte little-endian payload length followed by the protobuf payload. For
        // example, 300 bytes gives the header 2C 01 00 00.
        var header = new byte[4];
        var first = stream.Read(header, 0, header.Length);
        // Zero bytes at the start of a frame is a clean end. An end partway through the header or
        // payload throws EndOfStreamException.
        if (first == 0)
            return null;
        stream.ReadExactly(header, first, header.Length - first);
        // The length is checked before the buffer is allocated, so a bad header cannot force a
        // huge allocation.
        var payload = new byte[PayloadLength(header)];
        stream.ReadExactly(payload);
        return Decode(payload);
    }

    private static async Task<Frame> ReadFrameAsync(Stream stream)
    {
        var header = new byte[4];
        var first = await stream.ReadAsync(header.AsMemory()).ConfigureAwait(false);
        if (first == 0)
            return null;
        await stream.ReadExactlyAsync(header.AsMemory(first)).ConfigureAwait(false);
        var payload = new byte[PayloadLength(header)];
        await stream.ReadExactlyAsync(payload.AsMemory()).ConfigureAwait(false);
        return Decode(payload);
    }

    private static byte[] Encode(Frame frame)
    {
        using var buffer = new MemoryStream();
        // Room for the length, filled in once the payload size is known. The length excludes these
        // 4 bytes.
        buffer.Write(new byte[4]);
        Serializer.Serialize(buffer, frame);
        var bytes = buffer.ToArray();
        BinaryPrimitives.WriteInt32LittleEndian(bytes, bytes.Length - 4);
        return bytes;
    }

    private static Frame Decode(byte[] payload)
    {
        using var buffer = new MemoryStream(payload, writable: false);
        return Serializer.Deserialize<Frame>(buffer);
    }

    private static int PayloadLength(byte[] header)
    {
        var length = BinaryPrimitives.ReadInt32LittleEndian(header);
        if (length < 0 || length > MaxFrameLength)
            throw new InvalidDataException($"Frame length {length} is out of range");
        return length;
    }

    private async Task ReadLoopAsync()
    {
        Exception error = null;
        try
        {
            while (true)
            {
                // Frames are handled one at a time, in order. Relaying awaits the send on the
                // other connection, so a slow next hop slows reading here. Calls run apart from
                // the loop.
                var frame = await ReadFrameAsync(_stream).ConfigureAwait(false);
                if (frame == null)
                    break;
                // A frame with none of the four parts is ignored.
                if (frame.Call != null)
                    await OnCallAsync(frame.Call).ConfigureAwait(false);
                else if (frame.Result != null)
                    await OnResultAsync(frame, frame.Result).ConfigureAwait(false);
                else if (frame.Stream != null)
                    await OnStreamAsync(frame, frame.Stream).ConfigureAwait(false);
                else if (frame.Cancel != null)
                    await OnCancelAsync(frame, frame.Cancel).ConfigureAwait(false);
            }
        }
        catch (Exception e)
        {
            error = e;
        }

        // If the session was already closed, the read failure is only a result of that close, so
        // no error is passed.
        Close(IsClosed ? null : error);
    }

    private async Task OnCallAsync(CallMessage call)
    {
        ChannelHostBase local;
        ChannelSession next = null;
        try
        {
            // Lookup and routing failures answer the caller with an error and leave the connection
            // open.
            local = Host.FindLocalHost(call.TargetPier);
            if (local == null)
            {
                // The hop count goes up before forwarding and travels in the relayed call. The
                // relay that would make the 17th hop refuses instead.
                if (++call.Hops > MaxHops)
                    throw new NamedPierNotFound($"Pier \"{call.TargetPier}\" is not found within {MaxHops} hops");
                next = Host.FindRoute(call.TargetPier, this);
            }
        }
        catch (Exception e)
        {
            await ReplyErrorAsync(call, e).ConfigureAwait(false);
            return;
        }

        if (next != null)
        {
            await RelayCallAsync(call, next).ConfigureAwait(false);
            return;
        }

        // Registered before the next frame is read, as the stream's data follows the call.
        foreach (var streamId in call.StreamIds)
            _streams[streamId] = RpcUserStream.CreateAttached(this, streamId);

        // Registered before the call starts, so a cancel frame read right after can find it.
        var cancellation = new CancellationTokenSource();
        _incomingCalls[call.CallId] = cancellation;
        // Runs apart from the read loop, so a slow method does not block other frames.
        _ = Task.Run(() => DispatchAsync(local, call, cancellation));
    }

    private async Task RelayCallAsync(CallMessage call, ChannelSession next)
    {
        // A OneWay call gets no answer, so it needs no routes and leaves nothing to clean up.
        if (!call.OneWay)
        {
            // The answer arrives on next and goes back to this session. A cancel arrives here and
            // goes on to next.
            next._relayedAnswers[call.CallId] = this;
            _relayedCancels[call.CallId] = next;
        }

        // The stream relays are set before the call is forwarded, so the data frames that follow
        // it are passed on.
        foreach (var streamId in call.StreamIds)
            AddStreamRelay(streamId, next);

        try
        {
            await next.SendAsync(new Frame { Call = call }, CancellationToken.None).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            // The forward failed, so both routes are dropped and the caller gets the error as its
            // answer.
            next._relayedAnswers.TryRemove(call.CallId, out _);
            _relayedCancels.TryRemove(call.CallId, out _);
            await ReplyErrorAsync(call, e).ConfigureAwait(false);
        }
    }

    private async Task OnResultAsync(Frame frame, ResultMessage result)
    {
        if (_pendingCalls.TryRemove(result.CallId, out var pending))
        {
            // Returned streams are registered before the caller wakes, so its ReadValue finds
            // them. This also happens before the next frame is read.
            foreach (var streamId in result.StreamIds)
                _streams[streamId] = RpcUserStream.CreateAttached(this, streamId);
            pending.TrySetResult(result);
            return;
        }

        if (_relayedAnswers.TryRemove(result.CallId, out var origin))
        {
            // Once an answer has passed back, a later cancel has nowhere to go.
            origin._relayedCancels.TryRemove(result.CallId, out _);
            foreach (var streamId in result.StreamIds)
                AddStreamRelay(streamId, origin);
            await origin.SendQuietlyAsync(frame).ConfigureAwait(false);
        }

        // Otherwise the caller gave up waiting; the answer has nobody to go to.
    }

    private async Task OnStreamAsync(Frame frame, StreamMessage message)
    {
        if (_streams.TryGetValue(message.StreamId, out var stream))
        {
            stream.OnMessage(message);
            return;
        }

        if (_relayedStreams.TryGetValue(message.StreamId, out var relay))
        {
            var other = relay.Other(this);
            // A relay is dropped from both sessions at the second ended or failed message. Either
            // way, the frame itself is still passed on.
            if ((message.End || message.Error != null) && relay.OneSideEnded())
            {
                _relayedStreams.TryRemove(message.StreamId, out _);
                other._relayedStreams.TryRemove(message.StreamId, out _);
            }

            await other.SendQuietlyAsync(frame).ConfigureAwait(false);
        }
    }

    private async Task OnCancelAsync(Frame frame, CancelMessage cancel)
    {
        // A local call stays registered until DispatchAsync ends it. A relayed cancel route is
        // removed, so it is forwarded at most once.
        if (_incomingCalls.TryGetValue(cancel.CallId, out var cancellation))
            CancelQuietly(cancellation);
        else if (_relayedCancels.TryRemove(cancel.CallId, out var next))
            await next.SendQuietlyAsync(frame).ConfigureAwait(false);
    }

    private async Task DispatchAsync(ChannelHostBase host, CallMessage call, CancellationTokenSource cancellation)
    {
        var result = new ResultMessage { CallId = call.CallId };
        var returnedStreams = new List<RpcUserStream>();
        // Set just before the method runs. A failure before that point aborts the call's incoming
        // streams, because no method will read them.
        var invoked = false;
        try
        {
            var (provider, contract) = host.FindProvider(call.Contract);
            // A probe has an empty method, so its success only shows the contract is published
            // here.
            if (!string.IsNullOrEmpty(call.Method))
            {
                // Methods are matched by name and number of wire arguments, which does not count
                // CancellationToken parameters.
                var method = contract.FindMethod(call.Method, call.Args.Count)
                             ?? throw new InternalException(
                                 $"Method \"{call.Method}\" with {call.Args.Count} arguments is not in contract \"{call.Contract}\" on pier \"{host.PierName}\"");
                var args = ReadArguments(call, method, cancellation.Token);

                // Set before the call so the method can see the endpoint it came through.
                InvocationContext.Current = new InvocationContext(EndPoint);
                var incoming = new IncomingCall(call.Contract, call.Method, provider.Instance, method, args);
                invoked = true;
                var interceptor = EndPoint.IncomingCallInterceptor;
                var callResult = interceptor == null
                    ? await incoming.Invoke().ConfigureAwait(false)
                    : await interceptor.OnInvoke(incoming).ConfigureAwait(false);
                // A null call result gives a null return value.
                if (method.ValueType != null)
                    result.Value = WriteValue(method.ValueType, callResult?.ReturnValue, result.StreamIds, returnedStreams);
            }
        }
        catch (Exception e)
        {
            result.Error = RemoteErrorInfo.FromException(e);
            if (!invoked)
                AbortCallStreams(call, e);
        }
        finally
        {
            // Removed before the source is disposed. A cancel that races with this is absorbed by
            // CancelQuietly.
            _incomingCalls.TryRemove(call.CallId, out _);
            cancellation.Dispose();
        }

        // A OneWay caller waits for nothing, so failures are only logged.
        if (call.OneWay)
        {
            if (result.Error != null)
                _log.Warning($"One-way call {call.Contract}.{call.Method} failed: {result.Error.Message}");
            return;
        }

        try
        {
            // The result goes first, so the caller registers the returned streams before their
            // data arrives.
            await SendAsync(new Frame { Result = result }, CancellationToken.None).ConfigureAwait(false);
            foreach (var stream in returnedStreams)
                await stream.ActivateAsync().ConfigureAwait(false);
        }
        catch (Exception e)
        {
            _log.Warning($"The answer to {call.Contract}.{call.Method} was not sent", e);
        }
    }

    private object[] ReadArguments(CallMessage call, ContractTypeInfo.RemoteMethod method, CancellationToken cancellationToken)
    {
        try
        {
            var args = new object[method.Parameters.Length];
            var wireIndex = 0;
            for (var i = 0; i < args.Length; i++)
            {
                var type = method.Parameters[i].ParameterType;
                // CancellationToken parameters take the call's token and use up no wire argument.
                args[i] = type == typeof(CancellationToken)
                    ? cancellationToken
                    : ReadValue(type, call.Args[wireIndex++]);
            }

            return args;
        }
        catch (Exception e)
        {
            throw new InternalException($"The arguments of {call.Contract}.{call.Method} cannot be read: {e.Message}", e);
        }
    }

    private byte[] WriteValue(Type type, object value, List<Guid> streamIds, List<RpcUserStream> streams)
    {
        // Streams travel as a 16-byte id. A null stream goes as Guid.Empty, which ReadValue turns
        // back into null.
        if (!typeof(Stream).IsAssignableFrom(type))
            return Host.MessageSerializer.Serialize(value, type);
        if (value == null)
            return Guid.Empty.ToByteArray();

        // Registered under its id before the frame goes out, so stream frames for it find it.
        var stream = value as RpcUserStream ?? RpcUserStream.FromSource((Stream)value);
        var id = stream.Attach(this);
        _streams[id] = stream;
        streamIds.Add(id);
        streams.Add(stream);
        return id.ToByteArray();
    }

    private object ReadValue(Type type, byte[] data)
    {
        if (!typeof(Stream).IsAssignableFrom(type))
            return Host.MessageSerializer.Deserialize(data, type);

        var id = new Guid(data);
        if (id == Guid.Empty)
            return null;
        // An unknown id throws. In ReadArguments this becomes an InternalException.
        return _streams.TryGetValue(id, out var stream) ? stream : throw new InvalidDataException($"Stream {id} is unknown");
    }

    private void AbortCallStreams(CallMessage call, Exception error)
    {
        foreach (var streamId in call.StreamIds)
        {
            if (!_streams.TryRemove(streamId, out var stream))
                continue;
            try
            {
                stream.Abort(error);
            }
            catch
            {
                // The caller is gone as well.
            }
        }
    }

    private async Task<ResultMessage> CallAsync(CallMessage call, List<RpcUserStream> streams, int timeoutMilliseconds, CancellationToken cancel)
    {
        // Checked before anything is registered, so a refused call leaves no entry behind.
        cancel.ThrowIfCancellationRequested();
        if (IsClosed)
            throw new EndpointShutdownException($"The channel to {EndPoint.RemoteEndpoint} is closed");

        TaskCompletionSource<ResultMessage> answer = null;
        if (!call.OneWay)
        {
            // The read loop completes this source. Continuations run asynchronously so the
            // caller's code does not run on the read loop.
            answer = new TaskCompletionSource<ResultMessage>(TaskCreationOptions.RunContinuationsAsynchronously);
            // Registered before sending, because the answer may arrive before SendAsync returns.
            _pendingCalls[call.CallId] = answer;
        }

        try
        {
            // Not cancellable: once the frame is being written it is sent in full.
            await SendAsync(new Frame { Call = call }, CancellationToken.None).ConfigureAwait(false);
        }
        catch
        {
            _pendingCalls.TryRemove(call.CallId, out _);
            throw;
        }

        // Activated only after the call frame, so the other side has registered the streams first.
        foreach (var stream in streams)
            await stream.ActivateAsync().ConfigureAwait(false);

        if (answer == null)
            return null;

        // Timeout.Infinite (-1) means no timer, so only the caller's token can end the wait.
        using var timeout = timeoutMilliseconds == Timeout.Infinite ? null : new CancellationTokenSource(timeoutMilliseconds);
        using var giveUp = CancellationTokenSource.CreateLinkedTokenSource(cancel, timeout?.Token ?? CancellationToken.None);
        // GiveUp runs on cancel or timeout. Disposing the registration after the answer keeps a
        // late GiveUp from running.
        using (giveUp.Token.Register(() => GiveUp(call, answer, cancel, timeoutMilliseconds)))
            return await answer.Task.ConfigureAwait(false);
    }

    private void GiveUp(CallMessage call, TaskCompletionSource<ResultMessage> answer, CancellationToken cancel, int timeoutMilliseconds)
    {
        // Whoever removes the entry first, the answer or GiveUp, decides how the call ends.
        if (!_pendingCalls.TryRemove(call.CallId, out _))
            return;

        // The caller's own cancellation gives a cancelled task. Otherwise it is a
        // TimeoutException; for example, 5000 reads "gave no answer within 5000 ms".
        if (cancel.IsCancellationRequested)
            answer.TrySetCanceled(cancel);
        else
            answer.TrySetException(new TimeoutException(
                $"{call.Contract}.{call.Method} on \"{call.TargetPier ?? EndPoint.PierName}\" gave no answer within {timeoutMilliseconds} ms"));
        // The other side is asked to cancel. A late answer then finds no pending entry and is
        // dropped.
        _ = SendQuietlyAsync(new Frame { Cancel = new CancelMessage { CallId = call.CallId } });
    }

    private Task ReplyErrorAsync(CallMessage call, Exception error)
    {
        // A OneWay caller expects no answer, so the error is only logged.
        if (call.OneWay)
        {
            _log.Warning($"One-way call {call.Contract}.{call.Method} for \"{call.TargetPier}\" dropped: {error.Message}");
            return Task.CompletedTask;
        }

        return SendQuietlyAsync(new Frame { Result = new ResultMessage { CallId = call.CallId, Error = RemoteErrorInfo.FromException(error) } });
    }

    private void AddStreamRelay(Guid streamId, ChannelSession other)
    {
        // One shared relay object in both sessions, so its end count covers both directions.
        var relay = new StreamRelay(this, other);
        _relayedStreams[streamId] = relay;
        other._relayedStreams[streamId] = relay;
    }

    private async Task SendAsync(Frame frame, CancellationToken cancellationToken)
    {
        // Encoded before the lock is taken, so the lock is held only for the write.
        var bytes = Encode(frame);
        await _writeLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            // Checked under the lock, so no frame is written after Close.
            if (IsClosed)
                throw new EndpointShutdownException($"The channel to {EndPoint.RemoteEndpoint} is closed");
            // Not cancelled half way: a partly written frame would break the connection.
            await _stream.WriteAsync(bytes).ConfigureAwait(false);
            await _stream.FlushAsync().ConfigureAwait(false);
        }
        catch (Exception e) when (e is not EndpointShutdownException)
        {
            // Any write failure closes the whole session. The caller sees
            // EndpointShutdownException.
            Close(e);
            throw new EndpointShutdownException($"The channel to {EndPoint.RemoteEndpoint} is closed", e);
        }
        finally
        {
            _writeLock.Release();
        }
    }

    /// <summary>
    /// For answers, cancels and relayed frames that nobody waits on. Failures are only traced.
    /// </summary>
    private async Task SendQuietlyAsync(Frame frame)
    {
        try
        {
            await SendAsync(frame, CancellationToken.None).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            _log.Trace($"Frame to {EndPoint.RemoteEndpoint} not sent: {e.Message}");
        }
    }

    private static void CancelQuietly(CancellationTokenSource cancellation)
    {
        try
        {
            cancellation.Cancel();
        }
        catch (ObjectDisposedException)
        {
            // The call has just finished.
        }
    }

    /// <summary>
    /// A stream passed through this pier between two connections; dropped once both directions have ended.
    /// </summary>
    private sealed class StreamRelay
    {
        private readonly ChannelSession _first;
        private readonly ChannelSession _second;
        private int _endedSides;

        public StreamRelay(ChannelSession first, ChannelSession second)
        {
            _first = first;
            _second = second;
        }

        public ChannelSession Other(ChannelSession side) => side == _first ? _second : _first;

        /// <summary>
        /// Counts ended or failed messages and returns true from the second one on.
        /// </summary>
        public bool OneSideEnded() => Interlocked.Increment(ref _endedSides) >= 2;
    }
}
