/*
 * Caches one agent's remote items by key. The first GetAll or Get loads everything through the
 * getAll delegate under a lock, and Get falls back to the optional single-item delegate for keys
 * that are not yet cached.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace MelneRio.Collector.Vcf.Proxy.Items.Cache
{
    public class AgentRemoteItemsCache<TKey, TItem> where TItem: IHaveKey<TKey>
    {
        private readonly Func<IEnumerable<TItem>> _getAll;
        private readonly Func<TKey, TItem> _get;
        private readonly ILogger _logger;
        private readonly string _description;
        private readonly Guid _agentId;
        private readonly ConcurrentDictionary<TKey, TItem> _items = new ConcurrentDictionary<TKey, TItem>();
        private readonly object _lock = new object();
        /// <summary>
        /// Set only after a complete load, so if getAll throws, a later call retries. Items added
        /// before the failure stay cached, and TryAdd skips them on the retry.
        /// </summary>
        private bool _initialized;

        public AgentRemoteItemsCache(Guid agentId,
            string description,
            ILogger logger, 
            Func<IEnumerable<TItem>> getAll, 
            Func<TKey, TItem> get = null) {
            _agentId = agentId;
            _description = description;

            _logger = logger;
            _getAll = getAll;
            _get = get;
        }

        private void InitializeIfNeeded() {
            // Unlocked fast path; the repeated check inside the lock keeps concurrent first
            // callers from loading twice.
            if(_initialized) {
                return;
            }

            lock(_lock) {
                if(_initialized) {
                    return;
                }
                
                _logger.Information($"Starting initialization for items cache '{_description}' for the agent {_agentId}");
                try {
                    var items = _getAll();
                    foreach(var item in items) {
                        // With duplicate keys in one load, the first item is kept and later ones
                        // are ignored.
                        _items.TryAdd(item.Key, item);
                    }
                    
                    _logger.Information($"Remote items cache '{_description}' for the agent {_agentId} initialized with {_items.Count} records");
                    _initialized = true;
                }
                catch(Exception e) {
                    _logger.Error(e, $"Failed to initialize items cache '{_description}' for the agent {_agentId}.");
                    throw;
                }
            }
        }
        
        public IEnumerable<TItem> GetAll() {
            InitializeIfNeeded();
            // Returns a lazy projection over the live dictionary, so items added by Get after this
            // call can appear when it is enumerated.
            return _items.Select(x => x.Value);
        }

        public TItem Get(TKey key) {
            // Checked before initialization, so without a get delegate even cached keys throw
            // here.
            if(_get == null) {
                throw new InvalidOperationException("Remote items cache '"+ _description +"' doesn't support get method");
            }
            
            InitializeIfNeeded();
            if(_items.TryGetValue(key, out var value)) {
                return value;
            }
            
            _logger.LogDebug($"Item with key {key} is not found in the remote cache '{_description}' for agent {_agentId}, requesting it via remote call");
            var remoteValue = _get(key);
            // If another thread stored the same key first, its item is returned instead, so all
            // callers get the same object.
            return _items.TryAdd(key, remoteValue) ? remoteValue : _items[key];
        }
    }
}
