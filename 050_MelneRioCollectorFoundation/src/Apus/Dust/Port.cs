using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Dust;

/// <summary>
/// Single-slot hand-off where one consumer awaits the next value at a time and a newer value
/// displaces an unread older one.
/// </summary>
public abstract class Port<T>
{
    private TaskCompletionSource<T> _Demand = new TaskCompletionSource<T>();

    protected abstract bool TryGet(out T value);

    public abstract void Set(T value);

    protected Port() { }

    /// <summary>
    /// Starts with the demand already completed, so the first Get can be served by this value.
    /// </summary>
    protected Port(T value)
    {
        _Demand.SetResult(value);
    }

    public static Port<T> Create()
    {
        return new Replace();
    }

    public static Port<T> Create(T value)
    {
        return new Replace(value);
    }

    /// <summary>
    /// Only one Get may be outstanding. The previous task must have completed before a new one is
    /// issued, otherwise this throws.
    /// </summary>
    public Task<T> Get()
    {
        if (false == _Demand.Task.IsCompleted)
            throw new InvalidOperationException("todo");

        // A fresh demand is installed before checking the supply, so a Set arriving afterwards
        // completes this task rather than queuing.
        _Demand = new TaskCompletionSource<T>();

        if (TryGet(out T value))
            _Demand.TrySetResult(value);

        return _Demand.Task;
    }

    private class Replace : Port<T>
    {
        private ConcurrentQueue<T> _Supply = new ConcurrentQueue<T>();

        public Replace() { }

        public Replace(T value) : base(value) { }

        protected override bool TryGet(out T value)
        {
            return _Supply.TryDequeue(out value);
        }

        public override void Set(T value)
        {
            // Drops any unread value first, so the queue holds at most the latest one.
            _Supply.TryDequeue(out _);

            // Hands the value straight to a waiting Get when one is pending, and queues it only if
            // the demand was already completed.
            if (false == _Demand.TrySetResult(value))
                _Supply.Enqueue(value);
        }
    }
}
