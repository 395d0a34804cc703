/*
 * Caps how many asynchronous data-set jobs run at once, with the cap read from ReporterSettings
 * when the service is built. StartTask counts every caller on entry, and callers beyond the cap
 * park an AsyncState in a priority queue and await it. When any call ends, successfully or not,
 * its finally block lowers the count and releases one queued waiter, so the slot passes straight
 * to the next caller. The counter and the queue are changed together under _queueLock. Dispose
 * cancels the shared token that is handed to both the waits and the running work.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using SelvoVio;
using Cyleno.Reporter.Service.Utilities.Schedule;
using Cyleno.Reporter.Shared.AsyncExtensions;
using Cyleno.Reporter.Shared.Interfaces.Cache;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Service.Services
{
    public class DataSetSchedulingService : IDataSetScheduleService, IDisposable
    {
        private static readonly ILogger Logger = LogProvider.GetDefaultLogger();

        private readonly CancellationTokenSource _disposeTokenSource = new CancellationTokenSource();
        private readonly PriorityQueue<AsyncState> _priorityQueue = new PriorityQueue<AsyncState>();
        private readonly object _queueLock = new object();

        private readonly int _maxTaskCount;
        private volatile int _taskId;
        /// <summary>
        /// Counts callers that are running or queued. A released waiter keeps the count it added on
        /// entry, so it is not incremented again.
        /// </summary>
        private volatile int _currentTaskCount;
        private volatile int _disposed;

        public DataSetSchedulingService()
        {
            this._maxTaskCount = ReporterSettings.ParallelDataSetDbRequestsCount;
        }

        #region Implementation of IDataSetScheduleService

        public async Task<T> StartTask<T>(Func<CancellationToken, Task<T>> func, int priority)
        {
            if (_disposed == 1)
            {
                throw new ObjectDisposedException(nameof(DataSetSchedulingService));
            }

            var taskId = Interlocked.Increment(ref _taskId);
            try
            {
                Logger.Verbose("Start task {TaskId}", taskId);

                AsyncState state = null;
                lock (_queueLock)
                {
                    // With a cap of 2, a third concurrent caller raises the count to 3 and queues.
                    // When one of the first two finishes, the count drops back to 2 and the third
                    // caller runs.
                    if (Interlocked.Increment(ref _currentTaskCount) > _maxTaskCount)
                    {
                        state = new AsyncState(false);
                        _priorityQueue.Enqueue(state, priority);
                    }
                }
                if (state != null)
                {
                    Logger.Info($"Task {taskId} waiting");
                    var token = _disposeTokenSource.Token;
                    await state.WaitAsync(token, Timeout.Infinite);
                    // A wake-up caused by Dispose surfaces as cancellation instead of running
                    // func.
                    token.ThrowIfCancellationRequested();

                    if (_disposed == 1)
                    {
                        throw new OperationCanceledException();
                    }
                    Logger.Info($"Task {taskId} wait finish");
                }
                else
                {
                    Logger.Verbose("Task {TaskId} execute immediately", taskId);
                }

                Logger.Verbose("Task {TaskId} execute", taskId);
                return await func.Invoke(_disposeTokenSource.Token);
            }
            finally
            {
                // Runs on success, failure or cancellation, including for queued callers cancelled
                // while waiting, so each caller's count is given back.
                lock (_queueLock)
                {
                    Interlocked.Decrement(ref _currentTaskCount);
                    CheckNextRun();
                }
            }
        }

        private void CheckNextRun()
        {
            if (_priorityQueue.TryDequeue(out var state))
            {
                state.Set();
            }
        }

        /// <summary>
        /// Only the first call gets past the compare-exchange. Later calls return without touching
        /// the token source that was already disposed.
        /// </summary>
        public void Dispose()
        {
            // interlocked is for chance to call Dispose from multiple threads.
            if (Interlocked.CompareExchange(ref _disposed, 1, 0) != 0)
            {
                return;
            }
            // ReSharper disable once MethodHasAsyncOverload
            _disposeTokenSource.Cancel();
            _disposeTokenSource.Dispose();
            _priorityQueue.Dispose();
        }

        #endregion
    }
}
