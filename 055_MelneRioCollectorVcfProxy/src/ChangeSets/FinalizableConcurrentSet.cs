using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

/// <summary>
/// A thread-safe implementation of a set that can be disposed and finalized.
/// </summary>
/// <typeparam name="T">The type of items stored in the set.</typeparam>
internal sealed class FinalizableConcurrentSet<T>
{
    /// <summary>
    /// The set itself is the lock object for every member, so the task source swap and the disposed
    /// flag change together with the contents.
    /// </summary>
    private readonly HashSet<T> _set = [];
    private TaskCompletionSource _tcs = new();
    private bool _disposed;

    /// <summary>
    /// Adds an item to the set if the set is not disposed.
    /// </summary>
    /// <param name="value">The value to add to the set.</param>
    /// <returns>True if the item was added, false otherwise.</returns>
    public bool Add(T value)
    {
        lock (_set)
        {
            if (_disposed)
            {
                return false;
            }

            var added = _set.Add(value);

            if (added)
            {
                // Completes the current wait task on the first add; later adds see it already
                // completed and leave it unchanged.
                _tcs.TrySetResult();
            }

            return added;
        }
    }

    /// <summary>
    /// Gets a snapshot of the items in the set. If the set is disposed, an empty array is returned.
    /// </summary>
    public T[] Get()
    {
        lock (_set)
        {
            // The snapshot is sorted, so callers get a stable order no matter how items were
            // added.
            return !_disposed ? _set.Order().ToArray() : [];
        }
    }

    /// <summary>
    /// Removes the given values from the set if the set is not disposed. If the set is empty after removal, the set is reset.
    /// </summary>
    /// <param name="values">Values to removes.</param>
    /// <returns>Number of elements removed.</returns>
    public int Remove(IEnumerable<T> values)
    {
        lock (_set)
        {
            if (_disposed)
            {
                return 0;
            }

            var count = 0;
            foreach (var value in values)
            {
                if (_set.Remove(value))
                {
                    count++;
                }
            }

            // When the set empties, pending waiters are released and a fresh incomplete task
            // replaces the old one, so the next WaitForData blocks until another add. This also
            // runs when nothing was removed but the set was already empty.
            if (_set.Count == 0)
            {
                _tcs.TrySetResult();
                _tcs = new TaskCompletionSource();
            }

            return count;
        }
    }

    /// <summary>
    /// Gets the number of elements in the set.
    /// </summary>
    /// <returns>Number of elements in the set.</returns>
    public int Count()
    {
        lock (_set)
        {
            return _set.Count;
        }
    }

    /// <summary>
    /// Gets a task that completes when the set is not empty.
    /// </summary>
    /// <returns>Task that completes when the set is not empty. If the set is disposed, the task will be cancelled.</returns>
    public Task WaitForData()
    {
        lock (_set)
        {
            // Callers must fetch a new task after each Remove that empties the set; a task held
            // from before that stays completed.
            return _tcs.Task;
        }
    }

    public void Dispose()
    {
        lock (_set)
        {
            _disposed = true;
            // Cancels only the current task; later Add and Remove calls return false and 0 without
            // touching it.
            _tcs.TrySetCanceled();
        }
    }
}
