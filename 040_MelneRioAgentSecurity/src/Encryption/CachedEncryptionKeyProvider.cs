/*
 * Caches the key from an inner provider so it is loaded at most once until RemoveKey. RemoveKey
 * deletes the key through the inner provider, then swaps in a new Lazy under the lock, so the next
 * GetKey loads afresh. If loading throws, the default Lazy caches that exception until the next
 * reset.
 */
using System;
using MelneRio.Agent.Security.Interfaces;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Security.Encryption
{
   internal class CachedEncryptionKeyProvider : IEncryptionKeyProvider
   {
      private readonly IEncryptionKeyProvider _inner;
      private readonly object _lock = new object();

      private Lazy<EncryptionKeyDto> _lazyKey;

      public CachedEncryptionKeyProvider(IEncryptionKeyProvider inner)
      {
         _inner = inner;
         _lazyKey = new Lazy<EncryptionKeyDto>(LoadKey);
      }

      public EncryptionKeyDto GetKey()
      {
         lock (_lock)
         {
            return _lazyKey.Value;
         }
      }

      public void RemoveKey()
      {
         _inner.RemoveKey();

         lock (_lock)
         {
            _lazyKey = new Lazy<EncryptionKeyDto>(LoadKey);
         }
      }
      private EncryptionKeyDto LoadKey()
      {
         return _inner.GetKey();
      }
   }
}
