using System.Collections;
using System.Collections.Concurrent;

namespace MelneRio.Collector.Foundation.Facade
{
    /// <summary>
    /// Represents a thread-safe collection of items that can be accessed by a key.
    /// </summary>
    /// <typeparam name="TKey">Key element type</typeparam>
    /// <typeparam name="TItem">Item element type</typeparam>
    public abstract class ItemPool<TKey, TItem> : IEnumerable<TItem>
        where TKey : notnull
    {
        /// <summary>
        /// Gets the thread-safe dictionary used to store items in the pool.
        /// </summary>
        protected readonly ConcurrentDictionary<TKey, TItem> _items = new();

        /// <summary>
        /// Occurs when an item is added to the item pool.
        /// </summary>
        public event Action<TItem>? ItemAdded;

        /// <summary>
        /// Occurs when an item is removed from the pool.
        /// </summary>
        public event Action<TItem>? ItemRemoved;

        /// <summary>
        /// Gets key (Id or Uid) from the item instance
        /// </summary>
        /// <param name="item">Item instance</param>
        /// <returns>
        /// <see cref="ITask.Id"/> for <see cref="ITask"/> pool,
        /// <see cref="IHost.Id"/> for <see cref="IHost"/> pool,
        /// <see cref="IClass.Id"/> for <see cref="IClass"/> pool,
        /// <see cref="IProperty.Uid"/> for <see cref="IProperty"/> pool
        /// </returns>
        protected abstract TKey ItemToKey(TItem item);

        /// <summary>
        /// Adds a new item to the item pool. An optional parameter can be used to update
        /// an existing item with the same key.
        /// </summary>
        /// <param name="item">Item to be added to the pool</param>
        /// <param name="allowUpdate">
        /// Set true in order to update existing item with the same key 
        /// (<see cref="ItemToKey"/> returns the same key for both instances).
        /// Otherwise, the method will return false for the second instance.
        /// </param>
        /// <returns>True, if <paramref name="item"/> was successfully added or updated</returns>
        public virtual bool AddItem(TItem item, bool allowUpdate = false)
        {
            // Null items are rejected, because ItemToKey would dereference them.
            if (item is null) throw new ArgumentNullException(nameof(item));

            bool added = true;
            if (allowUpdate is not true)
            {
                // TryAdd leaves an existing item untouched and reports false, so the first
                // instance for a key wins.
                added = _items.TryAdd(ItemToKey(item), item);
            }
            else
            {
                // The update delegate runs only when the key exists, marking the call as an
                // update; an update replaces the item but raises no ItemAdded.
                _items.AddOrUpdate(ItemToKey(item), item, (_, _) => { added = false; return item; });
            }

            if (added)
            {
                // Raised after the dictionary has changed, outside any lock, so handlers may
                // already see later changes; a handler exception propagates to the caller.
                ItemAdded?.Invoke(item);
            }

            return added;
        }

        /// <summary>
        /// Removes an item from the pool with its key value. First, it searches
        /// for an item occurrence in the pool.
        /// </summary>
        /// <param name="key">Item's Id or Uid</param>
        /// <returns>True if item was found in the pool and removed successfully</returns>
        public virtual bool RemoveItem(TKey key)
        {
            // Only the thread that actually removes the item raises ItemRemoved, so concurrent
            // removals of one key fire it once.
            if (_items.TryRemove(key, out TItem? removed))
            {
                ItemRemoved?.Invoke(removed);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Attempts to get an item from the pool with its key value. Calls
        /// <see cref="ItemToKey"/> to find a key for the specified item instance.
        /// </summary>
        /// <param name="key">Item's Id or Uid</param>
        /// <param name="item">Item instance out parameter</param>
        /// <returns>True if an item was found in the pool</returns>
        public bool TryGetItem(TKey key, out TItem item)
        {
            return _items.TryGetValue(key, out item!);
        }

        /// <summary>
        /// Retrieves an enumerator that iterates over the collection of items
        /// in the item pool.
        /// </summary>
        public IEnumerator<TItem> GetEnumerator()
        {
            // Values is a snapshot taken now; items added or removed later are not seen by this
            // enumerator.
            return _items.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
