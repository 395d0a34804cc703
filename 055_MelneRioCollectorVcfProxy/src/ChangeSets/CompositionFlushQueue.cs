/*
 * Debounces flushes of compositions. Each Enqueue schedules a flush at the current time plus a
 * fixed delay and stamps that time on the composition. A background loop, started by the
 * constructor, takes the entries in order, waits until each one is due, and hands a flush to the
 * worker pool only if no later Enqueue has restamped that composition. For example, with a 5s
 * delay, enqueues at t=0 and t=2 give entries due at 5 and 7; the first is skipped because the
 * composition now holds 7, so one flush runs at 7.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Collector.Vcf.Proxy.Items;
using SelvoVio;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

public class CompositionFlushQueue : ICompositionFlushQueue, IDisposable
{
    private record Entry(CompositionProxyStub Composition, DateTime FlushTime)
    {
        /// <summary>
        /// Compares exact DateTime values; a later Enqueue of the same composition overwrites its
        /// FlushTime, so only the newest entry matches.
        /// </summary>
        public bool IsLastEntryForComposition()
        {
            return Composition.FlushTime == FlushTime;
        }
    }

    private readonly ILogger<CompositionFlushQueue> _logger;
    private readonly IThreadWorkerPool _threadWorkerPool;
    private readonly ConcurrentQueue<Entry> _queue = new();
    private readonly CancellationTokenSource _tcs = new();
    private readonly ManualResetEventSlim _dataAvailable = new(false);
    private readonly object _lock = new();

    public CompositionFlushQueue(IThreadWorkerPool threadWorkerPool, ILogger<CompositionFlushQueue> logger)
    {
        _logger = logger;
        _threadWorkerPool = threadWorkerPool;
        _ = Task.Run(Workflow);
    }

    public void Enqueue(CompositionProxyStub composition)
    {
        // This lock pairs with the one in the loop's empty branch, so a Set here cannot land
        // between the loop finding the queue empty and its Reset, which would leave an entry
        // waiting until the next Enqueue.
        lock (_lock)
        {
            var flushTime = DateTime.Now + MonitorServiceSettings.VcfProxyCompositionSetInvokeDelay;
            _queue.Enqueue(new Entry(composition, flushTime));
            composition.FlushTime = flushTime;

            if (!_dataAvailable.IsSet)
            {
                _dataAvailable.Set();
            }
        }
    }

    private async Task Workflow()
    {
        _logger.LogInformation("Started composition queue workflow");

        while (!_tcs.IsCancellationRequested)
        {
            try
            {
                _dataAvailable.Wait(_tcs.Token);
                if (_queue.TryDequeue(out var entry))
                {
                    var timeout = entry.FlushTime - DateTime.Now;
                    if (timeout > TimeSpan.Zero)
                    {
                        await Task.Delay(timeout, _tcs.Token);
                    }

                    if (entry.IsLastEntryForComposition() && !entry.Composition.IsEmpty)
                    {
                        await _threadWorkerPool.EnqueueAsync(() => { entry.Composition.Flush(); });
                    }
                }
                else
                {
                    lock (_lock)
                    {
                        if (_queue.IsEmpty)
                        {
                            _dataAvailable.Reset();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in composition queue workflow");
            }
        }
    }

    public void Dispose()
    {
        _tcs.Cancel();
        _dataAvailable.Dispose();
        _tcs.Dispose();
    }
}
