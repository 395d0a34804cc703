using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.SPP.Communication.Diagnostics;
using Cyleno.SPP.Communication.Messages;
using Cyleno.SPP.Communication.Session;

namespace Cyleno.SPP.Communication;

/// <summary>
/// A two-way byte stream between the two sides of a call: passed as an argument (or returned), each side reads
/// what the other writes. A zero-length write, Close or Dispose ends this side's writing (the reader then reads
/// 0); Abort passes an error to the reader instead. Writes made before the call is sent are kept and sent after it.
/// </summary>
public class RpcUserStream : Stream
{
    private const int ChunkSize = 64 * 1024;
    private const int DefaultTimeoutMilliseconds = 60000;

    private readonly object _lock = new object();
    private readonly Queue<byte[]> _received = new Queue<byte[]>();
    private readonly List<StreamMessage> _pendingOut = new List<StreamMessage>();
    private readonly SemaphoreSlim _sendLock = new SemaphoreSlim(1, 1);
    private byte[] _current;
    private int _currentOffset;
    private bool _remoteEnded;
    private Exception _remoteError;
    private TaskCompletionSource _receivedSignal = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
    private ChannelSession _session;
    private Guid _id;
    private bool _active;
    private bool _localEnded;
    private Stream _source;

    public override bool CanRead => true;

    public override bool CanWrite => true;

    public override bool CanSeek => false;

    public override bool CanTimeout => true;

    /// <summary>
    /// How long a read waits for data, in milliseconds; Timeout.Infinite waits for ever.
    /// </summary>
    public override int ReadTimeout { get; set; } = DefaultTimeoutMilliseconds;

    /// <summary>
    /// How long a write may take to hand its data to the channel, in milliseconds; Timeout.Infinite for ever.
    /// </summary>
    public override int WriteTimeout { get; set; } = DefaultTimeoutMilliseconds;

    public override long Length => throw new NotSupportedException();

    public override long Position
    {
        get => throw new NotSupportedException();
        set => throw new NotSupportedException();
    }

    public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

    public override void SetLength(long value) => throw new NotSupportedException();

    public override void Flush()
    {
    }

    public override int Read(byte[] buffer, int offset, int count)
        => ReadAsync(buffer.AsMemory(offset, count), CancellationToken.None).AsTask().GetAwaiter().GetResult();

    public override Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        => ReadAsync(buffer.AsMemory(offset, count), cancellationToken).AsTask();

    public override async ValueTask<int> ReadAsync(Memory<byte> buffer, CancellationToken cancellationToken = default)
    {
        while (true)
        {
            Task signal;
            lock (_lock)
            {
                if (_current == null && _received.Count > 0)
                {
                    _current = _received.Dequeue();
                    _currentOffset = 0;
                }

                if (_current != null)
                {
                    var count = Math.Min(buffer.Length, _current.Length - _currentOffset);
                    _current.AsSpan(_currentOffset, count).CopyTo(buffer.Span);
                    _currentOffset += count;
                    if (_currentOffset == _current.Length)
                        _current = null;
                    return count;
                }

                if (_remoteError != null)
                    throw _remoteError;
                if (_remoteEnded || buffer.Length == 0)
                    return 0;
                signal = _receivedSignal.Task;
            }

            try
            {
                await signal.WaitAsync(ToTimeSpan(ReadTimeout), cancellationToken).ConfigureAwait(false);
            }
            catch (TimeoutException)
            {
                throw new TimeoutException($"No data came on the stream within {ReadTimeout} ms");
            }
        }
    }

    public override void Write(byte[] buffer, int offset, int count)
        => WriteAsync(buffer.AsMemory(offset, count), CancellationToken.None).AsTask().GetAwaiter().GetResult();

    public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        => WriteAsync(buffer.AsMemory(offset, count), cancellationToken).AsTask();

    public override async ValueTask WriteAsync(ReadOnlyMemory<byte> buffer, CancellationToken cancellationToken = default)
    {
        if (buffer.Length == 0)
        {
            await EndAsync(null, cancellationToken).ConfigureAwait(false);
            return;
        }

        lock (_lock)
        {
            ObjectDisposedException.ThrowIf(_localEnded, this);
        }

        for (var offset = 0; offset < buffer.Length; offset += ChunkSize)
        {
            var chunk = buffer.Slice(offset, Math.Min(ChunkSize, buffer.Length - offset)).ToArray();
            await SendAsync(new StreamMessage { Data = chunk }, cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Ends this side's writing with an error: the other side's reads throw it.
    /// </summary>
    public void Abort(Exception exception)
    {
        EndAsync(exception, CancellationToken.None).GetAwaiter().GetResult();
    }

    public override async ValueTask DisposeAsync()
    {
        await EndQuietlyAsync().ConfigureAwait(false);
        Detach();
        GC.SuppressFinalize(this);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            EndQuietlyAsync().GetAwaiter().GetResult();
            Detach();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// A stream that sends the content of source once the call carrying it is sent, then ends (or aborts with the
    /// read error); used for contract methods declared with a plain Stream.
    /// </summary>
    internal static RpcUserStream FromSource(Stream source) => new RpcUserStream { _source = source };

    /// <summary>
    /// A stream created by the receiving side of a call for the id the sender gave it.
    /// </summary>
    internal static RpcUserStream CreateAttached(ChannelSession session, Guid id)
        => new RpcUserStream { _session = session, _id = id, _active = true };

    /// <summary>
    /// Ties a local stream to a channel under a new id, before the call that carries it is sent.
    /// </summary>
    internal Guid Attach(ChannelSession session)
    {
        lock (_lock)
        {
            if (_session != null)
                throw new InvalidOperationException("The stream is already passed in a call");
            _session = session;
            _id = Guid.NewGuid();
            return _id;
        }
    }

    /// <summary>
    /// The call carrying the stream is sent: writes kept so far go out now.
    /// </summary>
    internal async Task ActivateAsync()
    {
        await _sendLock.WaitAsync().ConfigureAwait(false);
        try
        {
            List<StreamMessage> pending;
            lock (_lock)
            {
                _active = true;
                pending = new List<StreamMessage>(_pendingOut);
                _pendingOut.Clear();
            }

            foreach (var message in pending)
            {
                message.StreamId = _id;
                await _session.SendStreamAsync(message, CancellationToken.None).ConfigureAwait(false);
            }
        }
        catch (Exception e)
        {
            OnClosed(e);
        }
        finally
        {
            _sendLock.Release();
        }

        if (_source != null)
            _ = Task.Run(PumpSourceAsync);
    }

    internal void OnMessage(StreamMessage message)
    {
        lock (_lock)
        {
            if (message.Data is { Length: > 0 })
                _received.Enqueue(message.Data);
            if (message.Error != null)
                _remoteError = message.Error.ToException();
            if (message.End || message.Error != null)
                _remoteEnded = true;
            Signal();
        }
    }

    /// <summary>
    /// The channel is gone: reads that would wait fail instead.
    /// </summary>
    internal void OnClosed(Exception reason)
    {
        lock (_lock)
        {
            if (!_remoteEnded)
                _remoteError ??= new EndpointShutdownException("The channel of the stream is closed", reason);
            Signal();
        }
    }

    private void Signal()
    {
        var signal = _receivedSignal;
        _receivedSignal = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        signal.TrySetResult();
    }

    private async Task EndAsync(Exception error, CancellationToken cancellationToken)
    {
        lock (_lock)
        {
            if (_localEnded)
                return;
            _localEnded = true;
        }

        await SendAsync(new StreamMessage
        {
            End = true,
            Error = error == null ? null : RemoteErrorInfo.FromException(error)
        }, cancellationToken).ConfigureAwait(false);
    }

    private async Task EndQuietlyAsync()
    {
        try
        {
            await EndAsync(null, CancellationToken.None).ConfigureAwait(false);
        }
        catch
        {
            // The other side is gone; there is nobody left to tell.
        }
    }

    private void Detach()
    {
        ChannelSession session;
        lock (_lock)
        {
            session = _active ? _session : null;
        }

        session?.ForgetStream(_id);
    }

    private async Task SendAsync(StreamMessage message, CancellationToken cancellationToken)
    {
        using var timeout = WriteTimeout == Timeout.Infinite ? null : new CancellationTokenSource(WriteTimeout);
        using var linked = timeout == null ? null : CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, timeout.Token);
        var token = linked?.Token ?? cancellationToken;

        await _sendLock.WaitAsync(token).ConfigureAwait(false);
        try
        {
            ChannelSession session;
            lock (_lock)
            {
                if (!_active)
                {
                    _pendingOut.Add(message);
                    return;
                }

                session = _session;
            }

            message.StreamId = _id;
            await session.SendStreamAsync(message, token).ConfigureAwait(false);
        }
        finally
        {
            _sendLock.Release();
        }
    }

    private async Task PumpSourceAsync()
    {
        try
        {
            await using (_source)
            {
                await _source.CopyToAsync(this).ConfigureAwait(false);
            }

            await EndAsync(null, CancellationToken.None).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            try
            {
                await EndAsync(e, CancellationToken.None).ConfigureAwait(false);
            }
            catch
            {
                // The channel is gone as well.
            }
        }
    }

    private static TimeSpan ToTimeSpan(int milliseconds)
        => milliseconds == Timeout.Infinite ? Timeout.InfiniteTimeSpan : TimeSpan.FromMilliseconds(milliseconds);
}
