using MelneRio.Collector;

namespace MelneRio.Agent.DataCollectionService.Collector;

/// <summary>
/// Provides information about Task subscriptions.
/// Serves as a base for Task/EventStrategyType mapping.
/// </summary>
public interface ISubscribedTasksService
{
    /// <summary>
    /// Checks whether a subscription exists for the task.
    /// </summary>
    /// <param name="key">Task GUID.</param>
    /// <returns>true if task is subscribed; otherwise, false.</returns>
    bool ContainsKey(Guid key);

    /// <summary>
    /// Creates a subscription for the task with a specified strategy.
    /// </summary>
    /// <param name="key">Task GUID.</param>
    /// <param name="strategyType">A strategy to be used for events sent by this task.</param>
    void AddTask(Guid key, EventStrategyType strategyType);

    /// <summary>
    /// <param name="key">Task GUID.</param>
    /// <param name="strategyType">When the function returns, contains the event invoke strategy, if searching task was found;
    /// otherwise, the default value.</param>
    /// </summary>
    /// <returns>true if task has been found; otherwise, false. </returns>
    bool TryGetByTaskId(Guid key, out EventStrategyType strategyType);

    /// <summary>
    /// Tries to find a strategy by task's ID.
    /// </summary>
    /// <param name="key">Task GUID.</param>
    /// <returns>Event invoke strategy type, if searching task was found; otherwise, null.</returns>
    EventStrategyType? FindStrategyByTaskId(Guid key);
}
