using System.Collections.Concurrent;

namespace Cyleno.Reporter.CachingService.Common;

/// <summary>
/// Joins concurrent requests for the same key: while one request for a key runs, later callers get
/// the same task instead of starting another one.
/// </summary>
internal sealed class AsyncRequestJoiner<TKey, TResult> where TKey : notnull
{
    private readonly ConcurrentDictionary<TKey, Lazy<Task<TResult>>> _running = new();

    public Task<TResult> StartAsync(TKey key, Func<Task<TResult>> request)
    {
        var started = new Lazy<Task<TResult>>(() => RunAndForget(key, request));
        return _running.GetOrAdd(key, started).Value;
    }

    private async Task<TResult> RunAndForget(TKey key, Func<Task<TResult>> request)
    {
        try
        {
            return await request();
        }
        finally
        {
            _running.TryRemove(key, out _);
        }
    }
}
