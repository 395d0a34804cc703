/*
 * Tells apart explicit removal of a cache entry and its expiry.
 */
namespace Cyleno.Caching
{
    public enum CacheItemRemovedReason
    {
        Removed,
        Expired
    }
}
