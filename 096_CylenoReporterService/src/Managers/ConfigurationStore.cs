/*
 * Stores configuration JSON in an in-memory cache under new random keys; AddConfiguration returns
 * the key, GetConfiguration reads it back until the entry expires, and Dispose frees the cache.
 */
using System;
using Microsoft.Extensions.Caching.Memory;
using SelvoVio;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers
{
    public class ConfigurationStore : IConfigurationStore, IDisposable
    {
        public string AddConfiguration(string configurationJson)
        {
            var id = Guid.NewGuid().ToString("N");
            // The entry is committed to the cache when it is disposed at method end, after the
            // value and expiry are set.
            using var cacheEntry = _cache.CreateEntry(id);
            cacheEntry.AbsoluteExpirationRelativeToNow = _cacheLifetime;
            cacheEntry.Value = configurationJson;
            return id;
        }

        public string GetConfiguration(string storeKey)
        {
            var result = _cache.TryGetValue(storeKey, out string configurationJson);
            if (result)
            {
                return configurationJson;
            }

            // Unknown and expired keys both end here.
            throw new InvalidOperationException($"Configuration with key \"{storeKey}\" not found");
        }

        public void Dispose()
        {
            _cache.Dispose();
        }

        private readonly MemoryCache _cache = new MemoryCache(new MemoryCacheOptions());
        private readonly TimeSpan _cacheLifetime = (TimeSpan)ReporterSettings.CacheReportProcessingConfigurationTimeoutSec;
    }
}
