using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Service.Utilities.Schedule
{
    /// <summary>
    /// A thread-safe queue that yields the item of the highest priority first (the higher the number, the
    /// sooner, as with DbPriority); items of one priority leave in the order they came.
    /// </summary>
    public sealed class PriorityQueue<T> : IDisposable
    {
        private readonly SortedDictionary<int, Queue<T>> _items = new(Comparer<int>.Create((a, b) => b.CompareTo(a)));
        private bool _disposed;

        public void Enqueue(T item, int priority)
        {
            lock (_items)
            {
                ObjectDisposedException.ThrowIf(_disposed, this);
                if (!_items.TryGetValue(priority, out var queue))
                    _items.Add(priority, queue = new Queue<T>());
                queue.Enqueue(item);
            }
        }

        public bool TryDequeue(out T item)
        {
            lock (_items)
            {
                foreach (var (priority, queue) in _items)
                {
                    item = queue.Dequeue();
                    if (queue.Count == 0)
                        _items.Remove(priority);
                    return true;
                }

                item = default;
                return false;
            }
        }

        public void Dispose()
        {
            lock (_items)
            {
                _disposed = true;
                _items.Clear();
            }
        }
    }
}
