/*
 * Why an entry left the cache: Removed (0) or Expired (1).
 */
namespace Cyleno.Caching
{
    public enum CacheItemRemovedReason
    {
        Removed = 0,
        Expired = 1,
    }
}
