/*
 * Keeps items in a linked list ordered by ascending stored priority, so the lowest value leaves
 * first, and lets waiting items age. Enqueue adds a shared offset to the given priority, and each
 * TryDequeue that leaves items behind raises that offset, so later arrivals rank behind older
 * items that were given the same priority. Enqueue, TryDequeue and enumeration share one lock,
 * while Dispose only sets a flag that blocks further use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace Cyleno.Reporter.Shared.Collections;

/// <summary>
/// Implements priority queue where priority of already existing elements is decremented each time dequeueing operation takes place
/// </summary>
public class DecrementingPriorityQueue<T> : IReadOnlyCollection<T>, IDisposable {
  private readonly object _locker = new object();
  /// <summary>
  /// Offset added to each new priority. It grows by one for each dequeue that leaves items behind
  /// and resets to 0 when the queue empties, since no stored value is then left to compare with.
  /// </summary>
  private int _priorityModifier;

  /// <summary>
  /// Returns approximate size of the queue
  /// </summary>
  public int Count { get { return _count; } }

  public void Enqueue(T item, int priority) {
    if (_disposed == 1) {
      throw new ObjectDisposedException("DecrementingPriorityQueue");
    }

    lock (_locker) {
      // Example: an item is stored as 5, then two dequeues follow; a new item with priority 4 is
      // stored as 6 and lands behind it.
      priority += _priorityModifier;
      if (_head == null || _head.Priority > priority) {
        _head = new QueueNode(item, priority, next: _head);
        Interlocked.Increment(ref _count);
        return;
      }

      QueueNode previous = _head;
      // Stops after the last node whose stored priority is <= the new one, so items of equal
      // priority keep their arrival order.
      for (var current = _head; current != null && current.Priority <= priority; current = current.Next) {
        previous = current;
      }

      previous.InsertNext(item, priority);
      Interlocked.Increment(ref _count);
    }
  }

  public bool TryDequeue(out T item) {
    lock (_locker) {
      item = default(T);
      if (_disposed == 1 || _head == null) {
        return false;
      }

      var next = _head;
      _head      = _head.Next;
      next.Next  = null;

      if (_head != null) {
        _head.Previous = null;
      }

      item = next.Item;
      if (Interlocked.Decrement(ref _count) == 0) {
        _priorityModifier = 0;
      } else {
        _priorityModifier++;
      }

      return true;
    }
  }

  public IEnumerator<T> GetEnumerator() {
    lock (_locker) {
      if (_disposed == 1) { throw new ObjectDisposedException("DecrementingPriorityQueue"); }
      // Copies the items under the lock, so the caller enumerates a snapshot.
      var list = new List<T>(_count);
      for (var item = _head; item != null; item = item.Next) {
        list.Add(item.Item);
      }

      return list.GetEnumerator();
    }
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  public void Dispose() {
    _disposed = 1;
  }

  private class QueueNode {
    internal readonly T Item;
    internal readonly int Priority;
    internal QueueNode Previous;
    internal QueueNode Next;

    internal QueueNode(T item, int priority, QueueNode prev = null, QueueNode next = null) {
      Item = item;
      Previous = prev;
      Next = next;
      Priority = priority;
    }

    internal QueueNode InsertNext(T item, int priority) {
      var next = Next;
      Next = new QueueNode(item, priority, prev: this, next: next);
      return Next;
    }

    internal void Remove() {
      Previous.Next = Next;
      if (Next != null) {
        Next.Previous = Previous;
      }

      Next = null;
      Previous = null;
    }
  }

  private int _count;
  private int _disposed;
  private QueueNode _head;
}
