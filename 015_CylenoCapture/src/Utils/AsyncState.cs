/*
 * Provides an awaitable, resettable signal built on a TaskCompletionSource. Set completes the
 * current task, Reset swaps in a new one only if the current one is complete, and Wait awaits
 * whichever task is current when it is called. A lock guards the swap, and continuations run
 * asynchronously, so Set does not run waiters inline while holding the lock.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Capture.Utils
{
    /// <summary>
    /// Rozšíření pro ManualResetEvent ze System.Threading. Používá se pro čekání  na nějaký event, aniž by blokoval.
    /// </summary>
    public class AsyncState
    {
        /// <summary>
        /// Passing true starts in the signaled state, which WaitPaintsToFinish relies on to enter
        /// its first round.
        /// </summary>
        public AsyncState(bool state = false)
        {
            if (state)
            {
                _waiting.SetResult(1);
            }
        }

        public bool State
        {
            get
            {
                lock (_lock)
                {
                    return _waiting.Task.IsCompleted;
                }
            }
        }

        /// <summary>
        /// Returns false when the signal is already set, so repeated calls are harmless.
        /// </summary>
        public bool Set() 
        {
            lock (_lock)
            {
                return _waiting.TrySetResult(1);
            }
        }

        /// <summary>
        /// Returns false and keeps the task while it is still pending, so waiters on it are not
        /// left behind.
        /// </summary>
        public bool Reset()
        {
            lock (_lock)
            {
                if (_waiting.Task.IsCompleted == false)
                    return false;

                _waiting = new TaskCompletionSource<int>(TaskCreationOptions.RunContinuationsAsynchronously);

                return true;
            }
        }

        /// <summary>
        /// Timeout is in milliseconds. Zero only checks the current state, a negative value waits
        /// without limit, and a positive value returns false if the signal does not arrive in time.
        /// A later Reset does not affect a wait in progress, because the wait holds the task it
        /// read.
        /// </summary>
        public async Task<bool> Wait(int timeout = -1)
        {
            Task task;
            lock (_lock)
            {
                task = _waiting.Task;
            }

            if (timeout == 0)
            {
                return task.IsCompleted;
            }

            if (timeout < 0)
            {
                await task;
                return true;
            }

            using (var timeoutCancellationTokenSource = new CancellationTokenSource())
            {
                if (await Task.WhenAny(task, Task.Delay(timeout, timeoutCancellationTokenSource.Token)) == task)
                {
                    // Stops the pending delay timer once the signal has won.
                    timeoutCancellationTokenSource.Cancel();
                    // Task completed within timeout.
                    // Consider that the task may have faulted or been canceled.
                    // We re-await the task so that any exceptions/cancellation is rethrown.
                    await task;
                    return true;
                }

                // timeout/cancellation logic
                return false;
            }
        }

        private readonly object _lock = new object();
        private TaskCompletionSource<int> _waiting = new TaskCompletionSource<int>(TaskCreationOptions.RunContinuationsAsynchronously);
    }
}
