/*
 * Signature for being told which key and value left the cache, and why.
 */
namespace Cyleno.Caching
{
    public delegate void CacheItemRemovedCallback(string key, CachableObject value, CacheItemRemovedReason reason);
}
