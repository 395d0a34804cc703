/*
 * Declares one parameterless asynchronous method that sends a new-messages notification.
 */
namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;

public interface IMessageNotifier
{
    Task SendNewMessagesNotificationAsync();
}
