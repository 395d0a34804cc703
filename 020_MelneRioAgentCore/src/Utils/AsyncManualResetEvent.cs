namespace MelneRio.Agent.Core.Utils;

/// <summary>
/// Thread-safe event that supports <c>WaitAsync</c> with
/// lost-wake prevention and timeout cancellation.
/// </summary>
public class AsyncManualResetEvent
{
    /// <summary>
    /// Reset replaces the source, and volatile makes every thread read the current one.
    /// </summary>
    private volatile TaskCompletionSource<bool> _tcs;

    public AsyncManualResetEvent(bool initialState = false)
    {
        _tcs = new TaskCompletionSource<bool>();
        // Set uses TrySetResult, so calling it again has no effect.
        if (initialState) Set();
    }

    public bool IsSet => _tcs.Task.IsCompleted;

    /// <summary>
    /// Returns a task which awaits the completion event.
    /// Cancellation is caused by passing <paramref name="cancellationToken"/>
    /// or timeout is caused by <paramref name="timeout"/>
    /// </summary>
    public Task WaitAsync(CancellationToken cancellationToken = default)
        => _tcs.Task.WaitAsync(cancellationToken);

    /// <inheritdoc cref="WaitAsync(CancellationToken)"/>
    public Task WaitAsync(TimeSpan timeout, CancellationToken cancellationToken = default)
        => _tcs.Task.WaitAsync(timeout, cancellationToken);

    /// <summary>
    /// Activates the event.
    /// </summary>
    public void Set() => _tcs.TrySetResult(true);

    /// <summary>
    /// Deactivates the event.
    /// </summary>
    public void Reset()
    {
        TaskCompletionSource<bool> current;
        // Retries if another thread replaced the source between the read and the swap.
        do
        {
            current = _tcs;
            // Only a completed source is swapped out, so a task a waiter already holds is never
            // left pending.
            if (!current.Task.IsCompleted)
                break; // already reset
        } while (Interlocked.CompareExchange(ref _tcs, new TaskCompletionSource<bool>(), current) != current);
    }
}
