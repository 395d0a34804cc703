using System.Collections.Concurrent;

namespace MelneRio.Collector.EF.ContextConfiguration;

/// <summary>
/// A thread-safe queue of at most Capacity items: enqueuing past it drops the oldest.
/// </summary>
public class RollingQueue<T>
{
	private readonly ConcurrentQueue<T> _Items = new();

	public RollingQueue(int capacity)
	{
		Capacity = capacity;
	}

	public int Capacity { get; }

	public void Enqueue(T item)
	{
		_Items.Enqueue(item);
		while (_Items.Count > Capacity)
			_Items.TryDequeue(out _);
	}

	/// <summary>
	/// The items oldest first.
	/// </summary>
	public T[] ToArray() => _Items.ToArray();
}
