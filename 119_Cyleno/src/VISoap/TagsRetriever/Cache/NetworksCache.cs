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
        private readonly Dictionary<string, NetworkPermission> _permissionsByMoRef = new Dictionary<string, NetworkPermission>();

        /// <summary>
        /// The permission objects of one network reference, linked to each of its object keys once
        /// all networks are exported.
        /// </summary>
        public class NetworkPermission
        {
            public NetworkPermission(string networkMoRefValue)
            {
                NetworkMoRefValue = networkMoRefValue;
            }

            public string NetworkMoRefValue { get; }

            public List<string> PermissionObjectKeys { get; } = new List<string>();
        }

        /// <summary>
        /// The permissions recorded so far, one entry per network reference.
        /// </summary>
        public List<NetworkPermission> NetworkPermissions
        {
            get
            {
                lock (_permissionsByMoRef)
                {
                    return new List<NetworkPermission>(_permissionsByMoRef.Values);
                }
            }
        }

        public void AddNetworkPermissionLnk(string networkMoRef, string permissionObjectKey)
        {
            lock (_permissionsByMoRef)
            {
                if (!_permissionsByMoRef.TryGetValue(networkMoRef, out NetworkPermission permission))
                {
                    permission = new NetworkPermission(networkMoRef);
                    _permissionsByMoRef.Add(networkMoRef, permission);
                }
                if (!permission.PermissionObjectKeys.Contains(permissionObjectKey))
                {
                    permission.PermissionObjectKeys.Add(permissionObjectKey);
                }
            }
        }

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
