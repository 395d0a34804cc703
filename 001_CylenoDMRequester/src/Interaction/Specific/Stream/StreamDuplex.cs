/*
 * Carries protobuf transport messages over a replaceable stream. Each message is framed as a
 * 4-byte big-endian length followed by the serialized body. WriteAsync and MoveNextAsync loop
 * until they succeed. After an I/O failure they hand the failed stream to the subclass's
 * GetCurrentStream and retry on whatever stream it returns. _streamGuard serializes every stream
 * swap and Reset, while reads and writes themselves run outside it.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Microsoft.Extensions.Logging;

namespace Cyleno.DM.Requester.Interaction.Specific.Stream;

internal abstract class StreamDuplex(IStreamProvider streamProvider, ILogger logger) : Duplex(logger)
{
    protected readonly IStreamProvider _streamProvider = streamProvider;

    /// <summary>
    /// Shared with subclasses and changed only while _streamGuard is held.
    /// </summary>
    protected System.IO.Stream? _currentStream;
    /// <summary>
    /// Set by each successful MoveNextAsync and exposed through Current.
    /// </summary>
    private Message? _currentMessage;

    static byte[] Serialize(Message message)
    {
        // Any message that is not the transport type, including null, is rejected with
        // ArgumentNullException.
        if (message is not Messages.Transport.Message msgReal) throw new ArgumentNullException(nameof(message));
        using var outStream = new MemoryStream();
        msgReal.WriteTo(outStream);
        return outStream.ToArray();
    }
    static Message Deserialize(byte[] msgBuffer)
    {
        var msgReal = new Messages.Transport.Message();
        msgReal.MergeFrom(msgBuffer);
        return msgReal;
    }

    /// <summary>
    /// Reads at most 81920 bytes per call. For length 200000 it reads 81920, 81920 and then 36160;
    /// for length 0 the loop never runs and an empty array is returned.
    /// </summary>
    private static async Task<byte[]> ReadBodyAsync(System.IO.Stream stream, int length, CancellationToken cancellation)
    {
        using var buffer = new MemoryStream();
        var chunk = new byte[Math.Min(length, 81920)];
        while (buffer.Length < length)
        {
            var count = (int)Math.Min(chunk.Length, length - buffer.Length);
            await stream.ReadExactlyAsync(chunk, 0, count, cancellation);
            buffer.Write(chunk, 0, count);
        }
        return buffer.ToArray();
    }

    protected abstract Task<System.IO.Stream> GetCurrentStream(System.IO.Stream brokenStream, CancellationToken cancellation);
    protected SemaphoreSlim _streamGuard = new(1, 1);

    public override async ValueTask WriteAsync(Message message, CancellationToken cancellation = default)
    {
        System.IO.Stream? stream = null;
        var msgBuffer = Serialize(message);
        var msgLength = BitConverter.GetBytes(msgBuffer.Length);
        // The prefix is sent big-endian: a 300-byte body gets the prefix 00 00 01 2C.
        if (BitConverter.IsLittleEndian) Array.Reverse(msgLength);
        // On the first pass stream is null, which asks only for the current stream; later passes
        // report the stream that failed.
        while (!cancellation.IsCancellationRequested)
        {
            stream = await GetCurrentStream(stream!, cancellation);
            if (stream == null)
            {
                throw new InvalidOperationException("Stream is not connected");
            }
            try
            {
                Task WriteDataAsync(byte[] data) => stream.WriteAsync(data, 0, data.Length, cancellation);
                try
                {
                    await WriteDataAsync(msgLength);
                    await WriteDataAsync(msgBuffer);
                }
                catch (TimeoutException ex)
                {
                    // The rethrown timeout is caught by the outer handler below, so it is logged
                    // twice and the write is retried.
                    Logger.Log(LogLevel.Warning, ex, "Timeout occurred while WriteAsync");
                    throw;
                }
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                Logger.Log(LogLevel.Error, ex, "WriteAsync failed");
                // Retries write the whole frame, prefix included, on the stream returned next.
                continue;
            }
            break;
        }
        // Turns a loop that ended because of cancellation into an OperationCanceledException.
        cancellation.ThrowIfCancellationRequested();
    }
    public override async ValueTask<bool> MoveNextAsync(CancellationToken cancellation = default)
    {
        System.IO.Stream? stream = null;
        byte[]? msgBuffer = null;
        while (!cancellation.IsCancellationRequested)
        {
            stream = await GetCurrentStream(stream!, cancellation);
            if (stream == null)
            {
                // A null stream ends enumeration instead of throwing.
                return false;
            }
            try
            {
                ValueTask ReadDataAsync(byte[] data) => stream.ReadExactlyAsync(data, 0, data.Length, cancellation);
                var msgLength = new byte[sizeof(int)];
                try
                {
                    await ReadDataAsync(msgLength);
                    if (BitConverter.IsLittleEndian) Array.Reverse(msgLength);
                    var length = BitConverter.ToInt32(msgLength, 0);
                    if (length < 0)
                    {
                        // A negative length is treated like an I/O failure: it is logged and the
                        // read is retried on a replacement stream.
                        throw new InvalidDataException("Invalid message length");
                    }
                    msgBuffer = await ReadBodyAsync(stream, length, cancellation);
                } 
                catch (TimeoutException ex)
                {
                    Logger.Log(LogLevel.Warning, ex, "Timeout occurred while MoveNextAsync");
                    throw;
                }
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                Logger.Log(LogLevel.Warning, ex, "MoveNextAsync failed");
                continue;
            }
            break;
        }
        // If cancellation ended the loop, this throws before msgBuffer, which is then still null,
        // is parsed.
        cancellation.ThrowIfCancellationRequested();
        try
        {
            // Parse errors are not retried: the stream is already past the frame, so the exception
            // goes to the caller.
            _currentMessage = Deserialize(msgBuffer!);
        }
        catch (Exception ex)
        {
            Logger.Log(LogLevel.Error, ex, "MoveNextAsync failed: unable to parse a message");
            throw;
        }
        return true;
    }

    public override async Task Reset()
    {
        // Waits without a cancellation token. _currentStream is set to null even if disposal
        // throws, so the next GetCurrentStream sees no stream.
        await _streamGuard.WaitAsync();
        try
        {
            if (_currentStream != null)
            {
                await _currentStream.DisposeAsync();
            }
        }
        catch (Exception ex)
        {
            Logger.Log(LogLevel.Warning, ex, "Reset failed");
        }
        finally
        {
            _currentStream = null;
            _streamGuard.Release();
        }
    }

    public override async ValueTask DisposeAsync()
    {
        await Reset();
    }

    public override Task Complete()
    {
        // Nothing is flushed or closed here; the stream is released only by Reset or DisposeAsync.
        return Task.CompletedTask;
    }

    /// <summary>
    /// Throws until a MoveNextAsync call has returned true.
    /// </summary>
    public override Message Current => _currentMessage ?? throw new InvalidOperationException("MoveNextAsync must be called first");
}
