/*
 * Records the strategy type for each subscribed task id in a dictionary guarded by a
 * ReaderWriterLockSlim, so lookups can run in parallel while additions are exclusive.
 */
namespace MelneRio.Agent.DataCollectionService.Collector;

using System.Collections.Concurrent;

using Microsoft.Extensions.Logging;

public class SubscribedTasksService : ISubscribedTasksService
{
    private readonly ILogger<SubscribedTasksService> _logger;
    private readonly Dictionary<Guid, EventStrategyType> _subscribedTasks;
    private readonly ReaderWriterLockSlim _lock;

    public SubscribedTasksService(ILogger<SubscribedTasksService> logger)
    {
        _logger = logger;
        _subscribedTasks = new Dictionary<Guid, EventStrategyType>();
        _lock = new ReaderWriterLockSlim();
    }

    public bool ContainsKey(Guid key)
    {
        _lock.EnterReadLock();
        try
        {
            return _subscribedTasks.ContainsKey(key);
        }
        finally
        {
            _lock.ExitReadLock();
        }
    }

    public void AddTask(Guid key, EventStrategyType strategyType)
    {
        _lock.EnterWriteLock();
        try
        {
            // TryAdd keeps the first strategy for a task id, so adding the same id again with
            // another strategy changes nothing; the debug line is still written.
            _subscribedTasks.TryAdd(key, strategyType);
            _logger.LogDebug($"Added subscribed task info for {key}");
        }
        finally
        {
            _lock.ExitWriteLock();
        }
    }

    public bool TryGetByTaskId(Guid key, out EventStrategyType strategyType)
    {
        _lock.EnterReadLock();
        try
        {
            return _subscribedTasks.TryGetValue(key, out strategyType);
        }
        finally
        {
            _lock.ExitReadLock();
        }
    }

    /// <inheritdoc/>
    public EventStrategyType? FindStrategyByTaskId(Guid key)
    {
        // Returns null for an unknown id instead of throwing; the read lock is taken inside
        // TryGetByTaskId.
        if (this.TryGetByTaskId(key, out var strategyType))
        {
            return strategyType;
        }

        return null;
    }
}
