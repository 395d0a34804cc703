/*
 * Concurrent dictionary whose entries expire by age: before each add or remove, every entry whose
 * CreationTime is older than the lifetime is purged. There is no timer, so expired entries stay in
 * memory until the next call.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public class CTimeBasedConcurrentDictionary<TKey, TValue>
      where TValue : IHaveCreationTime
   {
      private readonly TimeSpan _lifeTime;
      private readonly ConcurrentDictionary<TKey, TValue> _dictionary = new ConcurrentDictionary<TKey, TValue>();

      public CTimeBasedConcurrentDictionary(TimeSpan lifeTime)
      {
         _lifeTime = lifeTime;
      }

      public void AddOrUpdate(TKey key, TValue value, Func<TKey, TValue, TValue> updateAction)
      {
         CleanupExpiredObjects();

         _dictionary.AddOrUpdate(key, value, updateAction);
      }

      private void CleanupExpiredObjects()
      {
         List<TKey> expired = new List<TKey>();
         foreach (var pair in _dictionary)
         {
            // Only an age strictly greater than the lifetime counts as expired. With a 60-second
            // lifetime, an entry exactly 60 seconds old is kept.
            var diff = DateTime.UtcNow - pair.Value.CreationTime;
            if (diff > _lifeTime)
            {
               expired.Add(pair.Key);
            }
         }

         // Keys are removed after the loop ends. A key that another thread has already removed
         // just makes TryRemove return false.
         expired.ForEach(key => _dictionary.TryRemove(key, out var _));
      }

      public bool TryRemove(TKey key, out TValue value)
      {
         CleanupExpiredObjects();

         return _dictionary.TryRemove(key, out value);
      }
   }
}
