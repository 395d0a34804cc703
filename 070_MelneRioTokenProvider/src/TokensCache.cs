using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Serilog;

namespace MelneRio.TokenProvider;

/// <summary>
/// Keeps the result of a token check or refresh for a short lifetime, keyed by the token string and its id,
/// so that a repeat inside that window gets the same answer. Failures are not kept.
/// </summary>
internal sealed class TokensCache<T>(TimeSpan lifetime, ILogger log)
{
    private readonly ConcurrentDictionary<(string, string?), (DateTimeOffset Expires, Task<T> Value)> _items = new();

    public async Task<T> GetOrAddAsync(string token, string? id, Func<string, CancellationToken, Task<T>> factory, CancellationToken cancel)
    {
        if (lifetime <= TimeSpan.Zero)
            return await factory(token, cancel);

        var now = DateTimeOffset.UtcNow;
        foreach (var pair in _items)
        {
            if (pair.Value.Expires < now)
                _items.TryRemove(pair.Key, out _);
        }

        var key = (token, id);
        var entry = _items.GetOrAdd(key, _ => (now + lifetime, factory(token, cancel)));
        try
        {
            return await entry.Value;
        }
        catch
        {
            _items.TryRemove(key, out _);
            throw;
        }
        finally
        {
            log.Verbose("Token cache entries: {Count}", _items.Count);
        }
    }
}
