/*
 * Runs actions on dedicated, reused threads. Each ThreadWorker owns one thread that sleeps on an
 * AutoResetEvent, runs the action stored by Execute and completes the task Execute returned.
 * ThreadWorkerPool limits running actions with a semaphore, reuses idle workers from a queue,
 * creates a worker only when none is idle, and puts a worker back once its action ends.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;
using MelneRio.Collector.Vcf.Proxy.Common.Extensions;
using MelneRio.Collector.Vcf.Proxy.Extensions;
using SelvoVio;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

internal sealed class ThreadWorker : IDisposable
{
    private const string ThreadNamePrefix = "CollectorVcfProxyWorkerThread#";
    /// <summary>
    /// Shared by all workers and incremented atomically so each thread gets a distinct name; the
    /// first is CollectorVcfProxyWorkerThread#1.
    /// </summary>
    private static int _counter;

    private readonly AutoResetEvent _event;
    private readonly CancellationTokenSource _cancellationTokenSource;
    private readonly Thread _thread;

    /// <summary>
    /// Handed from Execute to the worker thread; a worker holds one pending action, so Execute must
    /// not run again before the previous task completes, which the pool ensures by queuing a worker
    /// only after completion.
    /// </summary>
    private TaskCompletionSource _tcs;
    private Action _actionToExecute;


    public ThreadWorker()
    {
        _event = new AutoResetEvent(false);
        _cancellationTokenSource = new CancellationTokenSource();
        _thread = new Thread(Worker)
        {
            // ReSharper disable once InconsistentlySynchronizedField
            Name = ThreadNamePrefix + Interlocked.Increment(ref _counter)
        };
        _thread.Start();
    }

    public void Dispose()
    {
        _cancellationTokenSource.Cancel();
        // Wakes the thread if it is blocked in WaitOne so it can see the cancellation and leave
        // its loop.
        _event.Set();
        // Joining from the worker's own thread would wait forever, so the join is skipped there.
        if (Thread.CurrentThread != _thread)
            _thread.Join();
        _cancellationTokenSource.Dispose();
        _event.Dispose();
    }

    public Task Execute(Action action)
    {
        _tcs = new TaskCompletionSource();
        _actionToExecute = action;

        _event.Set();
        return _tcs.Task;
    }

    private void Worker()
    {
        while (!_cancellationTokenSource.IsCancellationRequested)
        {
            _event.WaitOne();
            // Checked again after waking so the wake-up from Dispose does not run the last action
            // a second time.
            if (_cancellationTokenSource.IsCancellationRequested)
                break;
            try
            {
                _actionToExecute.Invoke();
                // An exception from the action goes into the task instead of ending the loop, so
                // the thread stays usable.
                _tcs.SetResult();
            }
            catch (Exception e)
            {
                _tcs.SetException(e);
            }
        }
    }
}

internal sealed class ThreadWorkerPool : IThreadWorkerPool
{
    private readonly CancellationTokenSource _cts;
    private readonly SemaphoreSlim _semaphore;
    private readonly ConcurrentQueue<ThreadWorker> _workers;
    private readonly ILogger _logger;

    public ThreadWorkerPool(ILogger<ThreadWorkerPool> logger)
    {
        _logger = logger;
        _cts = new CancellationTokenSource();
        _semaphore = new SemaphoreSlim(MonitorServiceSettings.VcfProxyThreadWorkerPoolCapacity);
        _workers = new ConcurrentQueue<ThreadWorker>();
    }

    public async Task EnqueueAsync(Action action)
    {
        // Bounds the number of running actions by the pool capacity; the pool's token cancels this
        // wait on Dispose.
        await _semaphore.WaitAsync("Thread worker pool enqueue", _logger, _cts.Token);

        if (!_workers.TryDequeue(out var worker))
        {
            worker = new ThreadWorker();
            _logger.LogInformation("A new thread created on demand in thread worker pool");
        }

        // Not awaited: EnqueueAsync returns once the action is handed off. The continuation runs
        // whether the action succeeded or threw, and re-queues the worker before freeing the slot
        // so the next caller finds it idle.
        worker.Execute(action).ContinueWith(task =>
        {
            _workers.Enqueue(worker);
            _semaphore.Release();
        });
    }

    public void Dispose()
    {
        _cts.Cancel();
        _cts.Dispose();
        _semaphore.Dispose();

        // Only workers idle in the queue at this moment are disposed here.
        foreach (var worker in _workers)
        {
            worker.DisposeSafe();
        }
    }
}
