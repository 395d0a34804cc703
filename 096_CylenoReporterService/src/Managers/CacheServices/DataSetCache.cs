/*
 * Caches arbitrary objects in a private MemoryCache for the span in
 * ReporterSettings.DataSetCacheTimeoutSec, and a zero or negative span turns caching off so
 * lookups miss and writes are dropped. Every entry is tied to the current change token, which lets
 * InvalidateCache evict all earlier entries at once.
 */
using System;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Primitives;
using SelvoVio;
using Cyleno.Reporter.Shared.Interfaces.Cache;

namespace Cyleno.Reporter.Service.Managers.CacheServices;

public class DataSetCache : IDataSetCache, IDisposable
{
    private readonly MemoryCache _memoryCache;

    private ConfigurationReloadToken _changeToken;

    public DataSetCache()
    {
        _memoryCache = new MemoryCache(new MemoryCacheOptions());
        _changeToken = new ConfigurationReloadToken();
    }

    public void Dispose()
    {
        _memoryCache.Dispose();
    }

    public bool TryGetValue(object key, out object value)
    {
        if (ReporterSettings.DataSetCacheTimeoutSec <= TimeSpan.Zero)
        {
            value = null;

            return false;
        }

        return _memoryCache.TryGetValue(key, out value);
    }

    public void Set(object key, object value)
    {
        var timeSpanSeconds = ReporterSettings.DataSetCacheTimeoutSec;
        if (timeSpanSeconds <= TimeSpan.Zero)
        {
            return;
        }

        using var cacheEntry = _memoryCache.CreateEntry(key);
        // Expiry is fixed when the entry is written: with a 30-second span, an entry set at
        // 10:00:00 expires at 10:00:30 however often it is read.
        cacheEntry.AbsoluteExpiration = DateTimeOffset.Now + timeSpanSeconds;
        cacheEntry.ExpirationTokens.Add(_changeToken);
        cacheEntry.Value = value;
    }

    public void InvalidateCache()
    {
        var oldChangeToken = _changeToken;
        // The field is replaced before the old token fires, so entries written afterwards attach
        // to the fresh token and are not evicted.
        _changeToken = new ConfigurationReloadToken();
        oldChangeToken.OnReload();
    }
}
