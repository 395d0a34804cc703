/*
 * Callback signature receiving a removed cache entry's key, value and reason.
 */
namespace Cyleno.Caching
{
    public delegate void CacheItemRemovedCallback(string key, CachableObject value, CacheItemRemovedReason reason);
}
