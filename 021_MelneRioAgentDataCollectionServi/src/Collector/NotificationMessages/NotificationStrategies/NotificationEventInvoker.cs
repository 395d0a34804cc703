/*
 * Routes a collector event to the strategy that belongs to the task that raised it. The
 * constructor indexes the injected strategies by StrategyType, and ToDictionary throws if two
 * strategies share a type. InvokeByTask looks up the task's strategy type in the subscribed-tasks
 * service and then runs the supplied action against that strategy. If no strategy is registered
 * for the type, an error is logged and the action is skipped.
 */
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages.NotificationStrategies;

public class NotificationEventInvoker : INotificationEventInvoker
{
    private readonly ISubscribedTasksService _subscribedTasksService;
    private readonly IDictionary<EventStrategyType, IEventInvokeStrategy> _eventStrategies;
    private readonly ILogger<NotificationEventInvoker> _logger;

    public NotificationEventInvoker(ISubscribedTasksService subscribedTasksService, 
        IEnumerable<IEventInvokeStrategy> eventStrategies, ILogger<NotificationEventInvoker> logger)
    {
        _subscribedTasksService = subscribedTasksService;
        _eventStrategies = eventStrategies.ToDictionary(x => x.StrategyType);
        _logger = logger;
    }

    public void InvokeByTask(Guid taskId, Action<IEventInvokeStrategy> invokeAction)
    {
        // A task missing from the subscribed-tasks service falls back to PullModel.
        if (!_subscribedTasksService.TryGetByTaskId(taskId, out var eventStrategyType))
        {
            _logger.LogWarning($"Failed to find subscribed task {taskId}, assuming it was persistent");
            eventStrategyType = EventStrategyType.PullModel;
            // Registering the fallback means later events for the same task find it and skip this
            // warning.
            _subscribedTasksService.AddTask(taskId, eventStrategyType);
        }
        
        InvokeEvent(eventStrategyType, invokeAction);
    }

    private void InvokeEvent(EventStrategyType eventStrategyType, Action<IEventInvokeStrategy> invokeAction)
    {
        if (!_eventStrategies.TryGetValue(eventStrategyType, out var eventInvokeStrategy))
        {
            _logger.LogError($"Failed to find event strategy by type {eventStrategyType}");
            return;
        }
        
        invokeAction.Invoke(eventInvokeStrategy);
    }
}
