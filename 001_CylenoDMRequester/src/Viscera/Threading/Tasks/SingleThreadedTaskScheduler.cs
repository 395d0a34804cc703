/*
 * Runs tasks one at a time on a single background thread. The thread is created lazily when the
 * first task is queued and drains a blocking queue until Dispose cancels the shared token. A
 * thread-static flag marks the worker thread, so inline execution happens only there.
 */
using System.Collections.Concurrent;

namespace Cyleno.DM.Requester.Viscera.Threading.Tasks;

internal class SingleThreadedTaskScheduler : TaskScheduler, IDisposable
{
    private bool _Disposed = false;
    /// <summary>
    /// Static per thread, so it is true on the worker thread of any instance of this class.
    /// </summary>
    [ThreadStatic]
    private static bool _Executing = false;

    private readonly Lazy<Thread> _Thread;
    private readonly CancellationTokenSource _CancellationTokenSource = new CancellationTokenSource();
    private readonly BlockingCollection<Task> _Queue = [];

    public SingleThreadedTaskScheduler(string? name = null)
    {
        _Thread = new(() =>
        {
            var thread = new Thread(Thread) { Name = name, IsBackground = true };
            thread.Start();
            return thread;
        });
    }

    private void Thread()
    {
        _Executing = true;
        try
        {
            // Blocks until a task arrives; cancellation ends the loop through the caught exception
            // and leaves any still-queued tasks unrun.
            foreach (var task in _Queue.GetConsumingEnumerable(_CancellationTokenSource.Token))
            {
                TryExecuteTask(task);
            }
        }
        catch (OperationCanceledException) { }
        finally
        {
            _Executing = false;
        }
    }

    protected override IEnumerable<Task> GetScheduledTasks() => _Queue.AsEnumerable();
    protected override void QueueTask(Task task)
    {
        // Lazy's default thread-safe mode starts exactly one thread even when several callers
        // queue tasks at once.
        _ = _Thread.Value; // Force start
        try
        {
            _Queue.Add(task, _CancellationTokenSource.Token);
        }
        catch (OperationCanceledException) { }
    }

    protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
    {
        // A task that was already queued stays in the queue for the worker to run; only unqueued
        // tasks may run inline, and only on the worker thread.
        if (taskWasPreviouslyQueued) return false;
        return _Executing && TryExecuteTask(task);
    }

    public sealed override int MaximumConcurrencyLevel => 1;

    protected virtual void Dispose(bool disposing)
    {
        if (!_Disposed)
        {
            if (disposing)
            {
                _CancellationTokenSource.Cancel();
                _CancellationTokenSource.Dispose();
            }
            _Disposed = true;
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

}
