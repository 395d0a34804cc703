/*
 * Carries a notification's topic, event type and untyped payload, plus numeric message and topic
 * identifiers.
 */
namespace Cyleno.Reporter.Shared.Notifications
{
    public class NotificationData
    {
        public NotificationTopic Topic { get; set; }
        public NotificationEventType EventType { get; set; }
        public object Data { get; set; }
        public long MessageId { get; set; }
        public long TopicId { get; set; }
    }
}
