using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.AsyncExtensions
{
    /// <summary>
    /// A manual-reset event that is awaited instead of blocking a thread: WaitAsync completes once
    /// Set has been called (at once when the state was created set).
    /// </summary>
    public class AsyncState
    {
        private readonly TaskCompletionSource<bool> _waiting = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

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
        public bool Set()
        {
            return _waiting.TrySetResult(true);
        }

        /// <summary>
        /// Cancelling the token ends this wait only (with a TaskCanceledException); the state stays
        /// as it is.
        /// </summary>
        public Task WaitAsync(CancellationToken cancel = default)
        {
            return _waiting.Task.WaitAsync(cancel);
        }
    }
}
