/*
 * Abstract copier that moves items from a channel reader to a channel writer, asking the subclass
 * for a new reader and writer pair whenever the reader runs dry or an error interrupts the copy.
 * Nothing runs until Run opens a latch; after that, Started, the copy loop and Completed run in
 * order, and Completion tracks the whole run. The nested proxy and handler classes are channel
 * ends whose reads and writes call back into the pump, either through its id-keyed hooks or
 * through supplied delegates.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Channels;

namespace Cyleno.DM.Requester.Viscera.Threading.Channels;

internal abstract class Pump<T>
{
    /// <summary>
    /// Created in the constructor and returned by both Run and Completion, so callers can await it
    /// even before Run is called.
    /// </summary>
    protected readonly Task _Pumping;

    /// <summary>
    /// Must assign both ends before returning its task, because they are used as soon as the task
    /// yields true; yielding false ends pumping.
    /// </summary>
    protected abstract Task<bool> GetEnds([NotNullWhen(true)] out ChannelReader<T>? reader, [NotNullWhen(true)] out ChannelWriter<T>? writer);
    protected abstract CancellationToken WaitToReadCancellationToken();
    protected abstract CancellationToken WriteCancellationToken();

    protected abstract Task Canceled(OperationCanceledException exception);
    protected abstract Task Failed(Exception exception);

    /// <summary>
    /// Id-keyed hooks used by the proxy classes below; these defaults refuse every write and read.
    /// </summary>
    protected virtual bool TryWrite<E>(E id, T item) where E : struct, Enum => false;
    protected virtual ValueTask<bool> WaitToWriteAsync<E>(E id, CancellationToken cancellationToken = default) where E : struct, Enum => ValueTask.FromResult(false);

    protected virtual bool TryRead<E>(E id, [MaybeNullWhen(false)] out T item) where E : struct, Enum
    {
        item = default; return false;
    }
    protected virtual ValueTask<bool> WaitToReadAsync<E>(E id, CancellationToken cancellationToken = default) where E : struct, Enum => ValueTask.FromResult(false);

    protected virtual ValueTask Started() => ValueTask.CompletedTask;
    protected virtual ValueTask Completed() => ValueTask.CompletedTask;
    /// <summary>
    /// Peeks before writing and removes the item only after the write succeeds, so an item whose
    /// write is cancelled or fails stays in the reader.
    /// </summary>
    protected async Task Pumping()
    {
        await Started();

        while (true)
        {
            if (!await GetEnds(out var Reader, out var Writer)) break;

            // Cancellation is caught ahead of other errors. Once either handler returns, the outer
            // loop asks for new ends, so an error does not stop pumping; an exception thrown from
            // Canceled or Failed, however, ends it without calling Completed.
            try
            {
                while (await Reader.WaitToReadAsync(WaitToReadCancellationToken()))
                {
                    if (Reader.TryPeek(out var By))
                    {
                        await Writer.WriteAsync(By, WriteCancellationToken());
                        if (!Reader.TryRead(out var Do)) { NothingRead(); }
                    }
                    else { NothingPeeked(); }
                }
            }
            catch (OperationCanceledException mo) { await Canceled(mo); }
            catch (Exception or) { await Failed(or); }
        }

        await Completed();
    }

    private readonly TaskCompletionSource _Latch = new();
    /// <summary>
    /// ContinueWith holds Pumping back until the latch is set, and Unwrap makes _Pumping complete
    /// when Pumping's own task completes rather than when it starts.
    /// </summary>
    protected Pump() => _Pumping = _Latch.Task.ContinueWith(_ => Pumping()).Unwrap();

    public Task Run()
    {
        // A second call throws InvalidOperationException, because the latch can be set only once.
        _Latch.SetResult();
        return _Pumping;
    }
    public Task Completion => _Pumping;

    internal static void NothingPeeked() { }
    internal static void NothingRead() { }

    /// <summary>
    /// Channel ends that pass each call to the pump's id-keyed hook, so one pump can serve several
    /// ends told apart by the enum value.
    /// </summary>
    protected class ChannelWriterProxy<P, E>(P pump, E id) : ChannelWriter<T> where P : Pump<T> where E : struct, Enum
    {
        protected readonly P _Pump = pump;
        protected readonly E _Id = id;

        public override bool TryWrite(T item) => _Pump.TryWrite(_Id, item);
        public override ValueTask<bool> WaitToWriteAsync(CancellationToken cancellation = default) => _Pump.WaitToWriteAsync(_Id, cancellation);
    }

    protected class ChannelReaderProxy<P, E>(P pump, E id) : ChannelReader<T> where P : Pump<T> where E : struct, Enum
    {
        protected readonly P _Pump = pump;
        protected readonly E _Id = id;

        public override bool TryRead([MaybeNullWhen(false)] out T item) => _Pump.TryRead(_Id, out item);
        public override ValueTask<bool> WaitToReadAsync(CancellationToken cancellation = default) => _Pump.WaitToReadAsync(_Id, cancellation);
    }

    protected class ChannelWriterHandler<P>(P pump, Func<P, T, bool> write, Func<P, CancellationToken, ValueTask<bool>> wait) : ChannelWriter<T> where P : Pump<T>
    {
        private readonly P _Pump = pump;
        private readonly Func<P, T, bool> _Write = write;
        private readonly Func<P, CancellationToken, ValueTask<bool>> _Wait = wait;

        public ChannelWriterHandler(P pump, ChannelWriter<T> writer, Func<P, CancellationToken, ValueTask<bool>> wait) : this(pump, (_, item) => writer.TryWrite(item), wait) { }
        public ChannelWriterHandler(P pump, ChannelWriter<T> writer, Func<P, T, bool> write) : this(pump, write, (_, token) => writer.WaitToWriteAsync(token)) { }

        public override bool TryWrite(T item) => _Write(_Pump, item);
        public override ValueTask<bool> WaitToWriteAsync(CancellationToken cancellation = default) => _Wait(_Pump, cancellation);
    }

    protected class ChannelWriterHandlerAsync<P> : ChannelWriter<T> where P : Pump<T>
    {
        private readonly P _Pump;
        private readonly Func<P, T, CancellationToken, ValueTask<bool>> _Write;

        private enum EWriter { Default }
        private T? _Fluid = default;

        public ChannelWriterHandlerAsync(P pump, Func<P, T, CancellationToken, ValueTask<bool>> write)
        {
            _Pump = pump;
            _Write = write;

        }

        /// <summary>
        /// One-slot toggle: when the slot is empty, a non-null item is parked and false is
        /// returned, and the next call clears the slot and returns true. A null item is never
        /// parked and returns true at once.
        /// </summary>
        public override bool TryWrite(T item) => (_Fluid = _Fluid is not null ? default : item) is null;
        /// <summary>
        /// Passes the parked item to the asynchronous write delegate, so a caller that gets false
        /// from TryWrite and then waits here has the item written before its retry of TryWrite
        /// succeeds.
        /// </summary>
        public override ValueTask<bool> WaitToWriteAsync(CancellationToken cancellation = default) => _Write(_Pump, _Fluid!, cancellation);

    }

    protected class ChannelReadHandler<P>(P pump, Func<P, T?> read, Func<P, CancellationToken, ValueTask<bool>> wait) : ChannelReader<T> where P : Pump<T>
    {
        private readonly P _Pump = pump;
        private readonly Func<P, T?> _Read = read;
        private readonly Func<P, CancellationToken, ValueTask<bool>> _Wait = wait;

        public ChannelReadHandler(P pump, ChannelReader<T> reader, Func<P, CancellationToken, ValueTask<bool>> wait) : this(pump, _ => reader.TryRead(out var value) ? value : default, wait) { }
        public ChannelReadHandler(P pump, ChannelReader<T> reader, Func<P, T?> read) : this(pump, read, (_, token) => reader.WaitToReadAsync(token)) { }

        /// <summary>
        /// A null result from the read delegate counts as nothing read, so null items cannot be
        /// delivered through this reader.
        /// </summary>
        public override bool TryRead([MaybeNullWhen(false)] out T item) => (item = _Read(_Pump)!) is not null;
        public override ValueTask<bool> WaitToReadAsync(CancellationToken cancellation = default) => _Wait(_Pump, cancellation);
    }
}
