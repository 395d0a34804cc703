using System.Collections.Concurrent;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

/// <summary>
/// One semaphore per key, made with the same counts on the first request for that key.
/// </summary>
public sealed class KeyedSemaphore<TKey> where TKey : notnull
{
    private readonly ConcurrentDictionary<TKey, SemaphoreSlim> _semaphores = new();
    private readonly int _initialCount;
    private readonly int _maxCount;

    public KeyedSemaphore(int initialCount, int maxCount)
    {
        _initialCount = initialCount;
        _maxCount = maxCount;
    }

    public SemaphoreSlim Get(TKey key) =>
        _semaphores.GetOrAdd(key, _ => new SemaphoreSlim(_initialCount, _maxCount));
}
