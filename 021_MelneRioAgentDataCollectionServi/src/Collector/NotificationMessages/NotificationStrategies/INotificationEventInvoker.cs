/*
 * Declares a method that runs an action against an IEventInvokeStrategy for a given task Guid.
 */
namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages.NotificationStrategies;

public interface INotificationEventInvoker
{
    void InvokeByTask(Guid taskId, Action<IEventInvokeStrategy> invokeAction);
}
