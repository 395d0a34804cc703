using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.StructuredLogging.Utils
{
	/// <summary>
	/// Queue with a single pending "data available" signal; the semaphore's maximum of 1 collapses
	/// many enqueues into one wake-up.
	/// </summary>
	public class AsyncBlockingCollection<T> : IDisposable
	{
		private readonly ConcurrentQueue<T> _queue = new ConcurrentQueue<T>();
		private readonly SemaphoreSlim _dataAvailable = new SemaphoreSlim(0, 1);
		private volatile int _disposed;
		private int _count;

		public int Count => _count;

		public void Enqueue(T item)
		{
			// Items enqueued after Dispose are dropped silently.
			if (_disposed != 0) return;

			_queue.Enqueue(item);
			Interlocked.Increment(ref _count);

			try
			{
				// The count check and Release can race with another thread, hence the
				// SemaphoreFullException catch.
				if (_dataAvailable.CurrentCount == 0)
				{
					_dataAvailable.Release();
				}
			}
			catch (SemaphoreFullException)
			{
				// Must discard this exception as this scenario is probable - it happens when signal has already been sent and hasn't been handled. Simple skip this extra notification.
			}
		}

		public IList<T> DequeueAll()
		{
			// Consumes a pending signal without blocking so the next wait does not wake for data
			// already taken.
			_dataAvailable.Wait(0);

			var result = new List<T>();

			while (_queue.TryDequeue(out T t))
			{
				result.Add(t);
			}

			// Reset instead of decrement; an Enqueue running concurrently may leave the count
			// lower than the queue length.
			_count = 0;
			return result;
		}

		public T[] PeekAll()
		{
			return _queue.ToArray();
		}

		public IList<T> DequeueTail(int limitCount)
		{
			// The signal is consumed only when the whole queue is expected to be taken.
			if (limitCount >= _count) _dataAvailable.Wait(0);

			var result = new List<T>();

			while (result.Count < limitCount && _queue.TryDequeue(out T t)) result.Add(t);

			if (_queue.IsEmpty)
				_count = 0;
			else
				Interlocked.Add(ref _count, -result.Count);

			return result;
		}

		public async Task<bool> WaitDataAsync(int? timeout = null, CancellationToken cancel = default)
		{
			while (true)
			{
				if (_disposed != 0) throw new ObjectDisposedException(nameof(AsyncBlockingCollection<T>));

				// Data still queued re-arms the signal so the next waiter also returns at once.
				if (!_queue.IsEmpty)
				{
					try
					{
						if (_dataAvailable.CurrentCount == 0)
						{
							_dataAvailable.Release();
						}
					}
					catch (SemaphoreFullException)
					{
						// Must discard this exception as this scenario is probable - it happens when signal has already been sent and hasn't been handled. Simple skip this extra notification.
					}

					return true;
				}

				// A null timeout waits forever; false means the timeout ran out with no data.
				if (!await _dataAvailable.WaitAsync(timeout ?? -1, cancel)) return false;
			}
		}

		public void Dispose()
		{
			if (Interlocked.CompareExchange(ref _disposed, 1, 0) != 0) return;

			try
			{
				// Releasing before Dispose wakes a pending waiter, which then throws
				// ObjectDisposedException on its next loop.
				if (_dataAvailable.CurrentCount == 0)
				{
					_dataAvailable.Release();
				}
			}
			catch (SemaphoreFullException)
			{
				// Must discard this exception as this scenario is probable - it happens when signal has already been sent and hasn't been handled. Simple skip this extra notification.
			}

			_dataAvailable.Dispose();
		}
	}
}
