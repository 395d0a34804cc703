/*
 * Runs queued key/value work items through a caller-supplied async function with at most
 * maxInParallel worker loops at a time. TryEnqueue adds a key once while it waits and starts a
 * worker when a semaphore slot is free. Each worker takes keys from the queue under _queueLock
 * until the queue is empty, its stop token is canceled or it meets a key another worker holds,
 * then returns its slot. _workingDict keeps one key from being processed by two workers at once.
 */
namespace MelneRio.Agent.Configuration.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    public class TaskParallelProcessor< TKey, TValue > : IDisposable
        where TKey : notnull
    {
        private readonly Func< TKey, TValue, CancellationToken, Task > _processAsyncFunc;

        /// <summary>
        /// An Int32 so Dispose can test and set it in one step with Interlocked.Exchange.
        /// </summary>
        private Int32 _disposed;

        private CancellationTokenSource _stopCts;
        private readonly SemaphoreSlim _semaphoreBatch;
        private readonly Object _queueLock;

        private readonly Queue< TKey > _order;
        private readonly Dictionary< TKey, TValue > _orderDict;
        private readonly Dictionary< TKey, TValue > _workingDict;


        public TaskParallelProcessor(Int32 maxInParallel,
            Func< TKey, TValue, CancellationToken, Task > processAsyncFunc)
        {
            _processAsyncFunc = processAsyncFunc;

            _stopCts = new CancellationTokenSource();
            _semaphoreBatch = new SemaphoreSlim( maxInParallel );
            _queueLock = new Object();

            _order = new Queue< TKey >();
            _orderDict = new Dictionary< TKey, TValue >();
            _workingDict = new Dictionary< TKey, TValue >();
        }


        public Boolean TryEnqueue(TKey key, TValue value)
        {
            ObjectDisposedException.ThrowIf(_disposed == 1, this);

            lock ( _queueLock )
            {
                // After Stop, the next enqueue installs a fresh source, so workers started from
                // then on run again; keys still queued are kept.
                if (_stopCts.IsCancellationRequested)
                    _stopCts = new CancellationTokenSource();

                // A key already waiting is refused and its pending value left unchanged; a key
                // that is only being processed is accepted again.
                if (!_orderDict.TryAdd(key, value))
                    return false;

                _order.Enqueue(key);

                // A free slot starts a new worker; otherwise the running workers reach the key
                // through the queue.
                if (_semaphoreBatch.Wait(0))
                    Task.Run(() => ProcessAsync(_stopCts.Token)).Forget();

                return true;
            }
        }

        public void EnqueueOrUpdate(TKey key, TValue value, Func< TValue, TValue > updateFunc)
        {
            ObjectDisposedException.ThrowIf(_disposed == 1, this);

            lock (_queueLock)
            {
                // Monitor locks are reentrant, so TryEnqueue can take _queueLock again here, and
                // holding it across both steps keeps the refusal and the update together. Example:
                // key A waiting with 1 and updateFunc x => x + 1 leaves 2 waiting.
                if (TryEnqueue(key, value))
                    return;

                TValue update = updateFunc(_orderDict[key]);
                _orderDict[key] = update;
            }
        }

        public void Stop()
        {
            lock ( _queueLock )
            {
                if (_stopCts.IsCancellationRequested)
                    return;

                _stopCts.Cancel();
            }
        }

        private async Task ProcessAsync(CancellationToken cancel)
        {
            try
            {
                while (!cancel.IsCancellationRequested)
                {
                    TValue innerValue;

                    TKey key;
                    lock ( _queueLock )
                    {
                        if (!TryDequeue(out key, out innerValue))
                            return;

                        // Another worker is processing this key, so the value goes back to the end
                        // of the queue and this worker ends, leaving the key to the running
                        // workers.
                        if (!_workingDict.TryAdd(key, innerValue))
                        {
                            _orderDict[key] = innerValue;
                            _order.Enqueue(key);
                            return;
                        }
                    }

                    try
                    {
                        // Faults from the processing function are swallowed so one item does not
                        // end the worker; the key leaves _workingDict in every case.
                        await _processAsyncFunc( key, innerValue, cancel ).ConfigureAwait(false);
                    }
                    catch (Exception)
                    {
                        // ignore
                    }
                    finally
                    {
                        lock ( _queueLock )
                            _workingDict.Remove( key, out _ );
                    }
                }
            }

            finally
            {
                // The slot is returned whenever the worker ends, including after cancellation.
                _semaphoreBatch.Release();
            }
        }

        private Boolean TryDequeue(out TKey key, out TValue value)
        {
            lock ( _queueLock )
            {
                if (_order.TryDequeue(out key))
                {
                    _orderDict.Remove( key, out value );
                    return true;
                }

                value = default;
                return false;
            }
        }


        public void Dispose()
        {
            // Only the first call cancels and disposes; later calls return at once.
            if ( Interlocked.Exchange( ref _disposed, 1 ) != 0)
                return;

            lock ( _queueLock )
            {
                if (!_stopCts.IsCancellationRequested)
                    _stopCts.Cancel();
                _stopCts.Dispose();
            }

            _semaphoreBatch.Dispose();
        }
    }
}
