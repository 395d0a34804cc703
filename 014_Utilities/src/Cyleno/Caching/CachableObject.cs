namespace Cyleno.Caching
{
    /// <summary>
    /// An object that a cache may hold; close releases what it holds when it leaves the cache.
    /// </summary>
    public abstract class CachableObject
    {
        public abstract void close();
    }
}
