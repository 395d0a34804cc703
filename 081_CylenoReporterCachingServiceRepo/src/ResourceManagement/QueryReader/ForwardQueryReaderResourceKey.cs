/*
 * An equality key for forward query readers, built only from a resource id. The hash is computed
 * once in the constructor.
 */
using System;

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement.QueryReader
{
   public sealed class ForwardQueryReaderResourceKey :
      IEquatable<ForwardQueryReaderResourceKey>
   {
      private readonly Guid _resourceId;
      private readonly int _hashCode;

      public ForwardQueryReaderResourceKey(Guid resourceId)
      {
         _resourceId = resourceId;
         _hashCode = CalculateHashCode(resourceId);
      }

      public Guid ResourceId => _resourceId;

      public bool Equals(ForwardQueryReaderResourceKey other)
      {
         // Comparing the cached hashes first rejects most unequal keys cheaply; the Guid
         // comparison then settles whether two keys are equal.
         return other != null && other._hashCode == _hashCode && other._resourceId == _resourceId;
      }

      public override bool Equals(object obj)
      {
         if (!(obj is ForwardQueryReaderResourceKey forwardQueryReaderResourceKey))
         {
            return false;
         }

         // Anything that is not a ForwardQueryReaderResourceKey, including null, is never equal.
         return ReferenceEquals(this, obj) || Equals(forwardQueryReaderResourceKey);
      }

      public override int GetHashCode()
      {
         return _hashCode;
      }

      public override string ToString()
      {
         return $"Hash {_hashCode}, " +
                $"ResourceId {_resourceId}";
      }

      private static int CalculateHashCode(Guid resourceId)
      {
         var hashCode = new HashCode();
         hashCode.Add(resourceId);

         return hashCode.ToHashCode();
      }
   }
}
