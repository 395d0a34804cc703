using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.DataCollectionService;

/// <summary>
/// Semaphore slim implementation that releases awaiters based on the required priority.
/// </summary>
public class PrioritySemaphoreSlim
{
    /// <summary>
    /// Waiters are ordered by priority, then by enqueue time, so equal priorities are released in
    /// FIFO order.
    /// </summary>
    private readonly PriorityQueue<TaskCompletionSource, (int, DateTime)> _queue;
    private readonly ILogger? _logger;
    private readonly int _maxCount;

    private int _currentCount;

    /// <summary>
    /// Creates new priority semaphore slim instance.
    /// </summary>
    /// <param name="initialCount">Initial count.</param>
    /// <param name="maxCount">Maximum count.</param>
    /// <param name="logger">Logger.</param>
    /// <exception cref="ArgumentOutOfRangeException"></exception>
    public PrioritySemaphoreSlim(int initialCount, int maxCount, ILogger? logger = null)
    {
        ArgumentOutOfRangeException.ThrowIfNegative(initialCount);
        ArgumentOutOfRangeException.ThrowIfNegative(maxCount);

        // The initial free count may not exceed the maximum, for example initialCount 3 with
        // maxCount 2 throws.
        if (maxCount < initialCount)
            throw new ArgumentOutOfRangeException(nameof(maxCount));

        _currentCount = initialCount;
        _maxCount = maxCount;
        _logger = logger;

        var comparer = Comparer<int>.Default; 
        // Lower priority values sort first; for example (1, t2) is dequeued before (2, t1) even
        // when t1 is earlier.
        _queue = new PriorityQueue<TaskCompletionSource, (int, DateTime)>(Comparer<(int, DateTime)>.Create((x, y) =>
        {
            var result = comparer.Compare(x.Item1, y.Item1);
            if (result == 0)
                result = x.Item2.CompareTo(y.Item2);
            
            return result;
        }));
    }

    /// <summary>
    /// Wait for the slot. Wait task will be resolved by given priority.
    /// </summary>
    /// <param name="priority">Priority. The lower value, the sooner the awaiter is released. Tasks with the same priority will wait in FIFO order.</param>
    /// <returns>Awaiter task.</returns>
    public Task WaitAsync(int priority)
    {
        // The queue object doubles as the lock guarding both the queue and _currentCount.
        lock (_queue)
        {
            if (_currentCount > 0)
            {
                _currentCount--;

                _logger?.LogDebug($"Awaiting priority semaphore, current free count {_currentCount}");

                return Task.CompletedTask;
            }

            // Continuations run asynchronously so that SetResult in Release does not run the
            // waiter's code inline on the releasing thread.
            var taskCompletionSrc = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            _queue.Enqueue(taskCompletionSrc, (priority, DateTime.UtcNow));

            _logger?.LogDebug("Awaiting priority semaphore, but it is full, awaiting for the TCS");

            return taskCompletionSrc.Task;
        }
    }

    /// <summary>
    /// Release the awaiter if present or release the slot.
    /// </summary>
    /// <exception cref="SemaphoreFullException"></exception>
    public void Release()
    {
        TaskCompletionSource? taskCompletionSrc;
        lock (_queue)
        {
            if (_queue.Count > 0)
            {
                // The slot passes directly to the waiter, so _currentCount is not incremented in
                // this branch.
                taskCompletionSrc = _queue.Dequeue();

                _logger?.LogDebug("Releasing priority semaphore, but it is full, continuing with the awaiting thread");
            }
            else
            {
                // A release with no waiters while every slot is already free throws instead of
                // exceeding maxCount.
                if (_currentCount >= _maxCount)
                    throw new SemaphoreFullException();

                _currentCount++;

                _logger?.LogDebug($"Releasing priority semaphore, current free count {_currentCount}");

                return;
            }
        }

        // Completed outside the lock so that no waiter work can run while the lock is held.
        taskCompletionSrc.SetResult();
    }
}
