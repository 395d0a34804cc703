/*
 * Provides a resettable signal that can be awaited, built on a TaskCompletionSource that is
 * swapped under a lock. Set completes the current task, and Reset replaces it with a fresh one
 * only once it has completed. Wait awaits the task it took at call time, so a later Reset does not
 * affect a wait already in progress.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Capture.Utils
{
  public class AsyncState
  {
    private readonly object _lock = new object();
    /// <summary>
    /// RunContinuationsAsynchronously keeps awaiting code from running inline on the thread that
    /// calls Set.
    /// </summary>
    private TaskCompletionSource<int> _waiting = new TaskCompletionSource<int>(TaskCreationOptions.RunContinuationsAsynchronously);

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

    public bool Set()
    {
      lock (_lock)
      {
        // Returns false when the signal is already set.
        return _waiting.TrySetResult(1);
      }
    }

    public bool Reset()
    {
      lock (_lock)
      {
        // An unset signal is kept as it is, so its waiters stay attached.
        if (!_waiting.Task.IsCompleted)
        {
          return false;
        }

        _waiting = new TaskCompletionSource<int>(TaskCreationOptions.RunContinuationsAsynchronously);

        return true;
      }
    }

    public async Task<bool> Wait(int timeout = -1)
    {
      Task waiting;

      lock (_lock)
      {
        waiting = _waiting.Task;
      }

      // A timeout of 0 polls, a negative value waits without limit, and a positive value counts
      // milliseconds.
      if (timeout == 0)
      {
        return waiting.IsCompleted;
      }

      if (timeout < 0)
      {
        await waiting;
        return true;
      }

      using (var timeoutCancellationTokenSource = new CancellationTokenSource())
      {
        if (await Task.WhenAny(waiting, Task.Delay(timeout, timeoutCancellationTokenSource.Token)) == waiting)
        {
          // Cancels the pending delay so its timer does not linger.
          timeoutCancellationTokenSource.Cancel();
          await waiting;
          return true;
        }

        return false;
      }
    }
  }
}
