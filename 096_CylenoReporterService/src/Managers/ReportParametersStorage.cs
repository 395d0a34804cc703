/*
 * Keeps string-to-string parameter dictionaries in a size-limited memory cache under string keys.
 * Each entry expires after a fixed time, after a period without reads, or on invalidation. Set
 * ties each entry to the current reload token. InvalidateCache fires that token to evict
 * everything stored so far, then installs a fresh one. TryGetAndRemoveValue gives one-shot reads.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Configuration;

using SelvoVio;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.C7n;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers;

public class ReportParametersStorage : IReportParametersStorage, IDisposable
{
   private readonly MemoryCache _memoryCache;

   /// <summary>
   /// Shared by every entry set since the last invalidation; it is replaced after firing, not
   /// reset.
   /// </summary>
   private ConfigurationReloadToken _changeToken;

   public ReportParametersStorage()
   {
      var options = new MemoryCacheOptions
      {
         SizeLimit = ReporterSettings.ParametersCacheSizeLimit
      };
      _memoryCache = new MemoryCache(options);
      _changeToken = new ConfigurationReloadToken();
   }

   public bool TryGetAndRemoveValue(string key, out IDictionary<string, string> values)
   {
      if (_memoryCache.TryGetValue(key, out values))
      {
         // Removing on read makes the read one-shot, so a second call with the same key returns
         // false.
         _memoryCache.Remove(key);
         return true;
      }

      return false;
   }

   public bool TryGetValue(string key, out IDictionary<string, string> values)
   {
      return _memoryCache.TryGetValue(key, out values);
   }

   public void Set(string key, IDictionary<string, string> values)
   {
      TimeSpanHours absoluteExpiration = ReporterSettings.ParametersCacheAbsoluteExpirationHours;
      TimeSpanHours slidingExpiration = ReporterSettings.ParametersCacheSlidingExpirationHours;

      // Each entry counts as size 1, so SizeLimit caps the number of entries. The entry is
      // committed to the cache when the using block disposes it.
      using (ICacheEntry entry = _memoryCache.CreateEntry(key).SetSize(1L))
      {
         entry.AbsoluteExpirationRelativeToNow = (TimeSpan)absoluteExpiration;
         entry.SlidingExpiration = (TimeSpan)slidingExpiration;
         entry.AbsoluteExpiration = null;
         entry.ExpirationTokens.Add(_changeToken);
         entry.Value = values;
      }
   }

   public void InvalidateCache()
   {
      _changeToken.OnReload();
      _changeToken = new ConfigurationReloadToken();
   }

   public void Dispose()
   {
      _memoryCache.Dispose();
   }
}
