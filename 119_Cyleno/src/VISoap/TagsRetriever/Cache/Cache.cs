using System.Collections.Generic;
using Cyleno.Caching;

namespace VISoap.TagsRetriever.Cache
{
    /// <summary>
    /// Objects kept by key for reuse (the logged-in SOAP services by host, port, user and thread).
    /// Setting a key replaces its entry; RemoveAll closes every object and empties the cache. Safe
    /// for use from several threads.
    /// </summary>
    public class Cache
    {
        private readonly Dictionary<string, CachableObject> _items = new Dictionary<string, CachableObject>();

        /// <summary>
        /// Null for a key that is not cached.
        /// </summary>
        public CachableObject this[string key]
        {
            get
            {
                lock (_items)
                {
                    _items.TryGetValue(key, out CachableObject item);
                    return item;
                }
            }
            set
            {
                lock (_items)
                {
                    _items[key] = value;
                }
            }
        }

        public void RemoveAll()
        {
            List<CachableObject> items;
            lock (_items)
            {
                items = new List<CachableObject>(_items.Values);
                _items.Clear();
            }
            foreach (CachableObject item in items)
            {
                item.close();
            }
        }
    }
}
