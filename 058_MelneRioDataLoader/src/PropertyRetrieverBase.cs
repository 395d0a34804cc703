/*
 * Fetches per-server values through a shared DataLoader cache, with one entry per server and
 * result type, kept for Ttl.
 */
using System;
using System.Collections.Concurrent;

namespace MelneRio.DataLoader
{
    public class PropertyRetrieverBase
    {
        public ConnectionHolder Connections { get; }

        public TimeSpan Ttl = TimeSpan.FromHours(2);

        readonly DataLoader _dataLoader;

        public PropertyRetrieverBase(DataLoader dataLoader, ConnectionHolder connections)
        {
            Connections = connections;
            _dataLoader = dataLoader;
        }


        /// <summary>
        /// The cache key is server, empty object id and the full name of T, so retrievers returning
        /// the same type for one server share a value. With the default noWait, the first call
        /// starts the load and returns null.
        /// </summary>
        protected T GetProps<T>(string server, PropRetriever<T> retriever, object context = null, bool noWait = true) where T : class
        {
            var propId = new DataLoader.PropertyId(server, string.Empty, typeof(T).ToString());

            if (noWait)
            {
                return (T)_dataLoader.TryLoadNoWait(propId, Ttl, () => retriever(server, Connections, context));
            }
            else
            {
                return (T)_dataLoader.TryLoad(propId, Ttl, () => retriever(server, Connections, context));
            }
        }


        protected delegate T PropRetriever<out T>(string serverName, ConnectionHolder connections, object context);

    }
}
