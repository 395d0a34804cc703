using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.AsyncExtensions
{
    /// <summary>
    /// A manual-reset event that is awaited instead of blocking a thread: WaitAsync completes once
    /// Set has been called (at once when the state was created set).
    /// </summary>
    public class AsyncState : IReadonlyAsyncState
    {
        private readonly object _lock = new object();
        private TaskCompletionSource<bool> _waiting = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

        public AsyncState(bool state = false)
        {
            if (state)
            {
                _waiting.TrySetResult(true);
            }
        }

        /// <summary>
        /// Returns false when the state was already set.
        /// </summary>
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

        public bool Set()
        {
            lock (_lock)
            {
                return _waiting.TrySetResult(true);
            }
        }

        /// <summary>
        /// Clears the state; returns false when it was not set (waiters already attached stay).
        /// </summary>
        public bool Reset()
        {
            lock (_lock)
            {
                if (!_waiting.Task.IsCompleted)
                {
                    return false;
                }

                _waiting = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                return true;
            }
        }

        /// <summary>
        /// Cancelling the token ends this wait only (with a TaskCanceledException); the state stays
        /// as it is.
        /// </summary>
        public Task WaitAsync(CancellationToken cancel = default)
        {
            lock (_lock)
            {
#if NET48
                // net48 has no Task.WaitAsync: a continuation bound to the token ends with the wait, or
                // is cancelled with the token.
                return _waiting.Task.ContinueWith(_ => { }, cancel, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
#else
                return _waiting.Task.WaitAsync(cancel);
#endif
            }
        }

        /// <summary>
        /// Waits at most timeoutMs milliseconds (-1 without limit): true once the state is set,
        /// false when the time ran out first.
        /// </summary>
        public async Task<bool> WaitAsync(CancellationToken cancel, int timeoutMs)
        {
#if NET48
            Task wait = WaitAsync(cancel);
            if (await Task.WhenAny(wait, Task.Delay(timeoutMs, cancel)) != wait)
            {
                cancel.ThrowIfCancellationRequested();
                return false;
            }
            await wait;
            return true;
#else
            try
            {
                await WaitAsync(cancel).WaitAsync(TimeSpan.FromMilliseconds(timeoutMs), cancel);
                return true;
            }
            catch (TimeoutException)
            {
                return false;
            }
#endif
        }
    }

    /// <summary>
    /// The read side of an AsyncState: its current state and a wait for it to be set.
    /// </summary>
    public interface IReadonlyAsyncState
    {
        bool State { get; }
        Task WaitAsync(CancellationToken cancel = default);
    }
}
