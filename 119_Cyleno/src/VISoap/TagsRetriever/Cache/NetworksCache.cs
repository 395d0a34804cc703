using System.Collections.Generic;

namespace VISoap.TagsRetriever.Cache
{
    /// <summary>
    /// The object keys exported for each network reference: one network of the server can stand
    /// as several objects (one per host), and a tag on the network belongs to each of them.
    /// </summary>
    public class NetworksCache
    {
        private readonly Dictionary<string, List<string>> _keysByMoRef = new Dictionary<string, List<string>>();

        public void AddNetwork(string networkMoRef, string objectKey)
        {
            lock (_keysByMoRef)
            {
                if (!_keysByMoRef.TryGetValue(networkMoRef, out List<string> keys))
                {
                    keys = new List<string>();
                    _keysByMoRef.Add(networkMoRef, keys);
                }
                if (!keys.Contains(objectKey))
                {
                    keys.Add(objectKey);
                }
            }
        }

        /// <summary>
        /// Null when no object was exported for the reference.
        /// </summary>
        public List<string> GetObjectKeysByMoRef(string networkMoRef)
        {
            lock (_keysByMoRef)
            {
                return _keysByMoRef.TryGetValue(networkMoRef, out List<string> keys) ? new List<string>(keys) : null;
            }
        }
    }
}
