namespace Cyleno.Reporter.CachingService.Common;

/// <summary>
/// Runs queued actions in parallel, at most concurrencyLimit at a time: Enqueue waits for a free slot,
/// starts the action and returns without waiting for it to finish.
/// </summary>
internal sealed class ParallelActionExecutor : IDisposable
{
    private readonly SemaphoreSlim _slots;

    public ParallelActionExecutor(int concurrencyLimit)
    {
        _slots = new SemaphoreSlim(concurrencyLimit, concurrencyLimit);
    }

    public async Task Enqueue(Func<Task> action, CancellationToken cancellationToken)
    {
        await _slots.WaitAsync(cancellationToken);
        _ = Task.Run(async () =>
        {
            try
            {
                await action();
            }
            finally
            {
                _slots.Release();
            }
        }, CancellationToken.None);
    }

    public void Dispose()
    {
        _slots.Dispose();
    }
}
