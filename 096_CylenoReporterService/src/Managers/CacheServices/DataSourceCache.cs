/*
 * Caches arbitrary objects in a private MemoryCache for the span in
 * ReporterSettings.DataSourceCacheTimeoutSec, and a zero or negative span makes TryGetValue report
 * a miss and Set store nothing. Entries share one change token, which InvalidateCache fires to
 * evict them all together.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Primitives;
using System;
using SelvoVio;
using Cyleno.Reporter.Shared.Interfaces.Cache;

namespace Cyleno.Reporter.Service.Managers.CacheServices;

public class DataSourceCache : IDataSourceCache, IDisposable
{
    public bool TryGetValue(object key, out object value)
    {
        if (ReporterSettings.DataSourceCacheTimeoutSec <= TimeSpan.Zero)
        {
            value = null;

            return false;
        }

        return _memoryCache.TryGetValue(key, out value);
    }

    public void Set(object key, object value)
    {
        var timeSpanSeconds = ReporterSettings.DataSourceCacheTimeoutSec;
        if (timeSpanSeconds <= TimeSpan.Zero)
        {
            return;
        }

        // The using declaration disposes the entry when the method exits, after the value is
        // assigned, and that disposal commits it to the cache.
        using var cacheEntry = _memoryCache.CreateEntry(key);
        cacheEntry.AbsoluteExpiration = DateTimeOffset.Now + timeSpanSeconds;
        cacheEntry.ExpirationTokens.Add(_changeToken);
        cacheEntry.Value = value;
    }

    public void InvalidateCache()
    {
        var oldChangeToken = _changeToken;
        _changeToken = new ConfigurationReloadToken();
        oldChangeToken.OnReload();
    }

    private readonly MemoryCache _memoryCache = new MemoryCache(new MemoryCacheOptions());

    /// <summary>
    /// InvalidateCache swaps this for a new token, and each entry keeps the token that was current
    /// when it was written.
    /// </summary>
    private ConfigurationReloadToken _changeToken = new ConfigurationReloadToken();

    public void Dispose()
    {
        _memoryCache.Dispose();
    }
}
