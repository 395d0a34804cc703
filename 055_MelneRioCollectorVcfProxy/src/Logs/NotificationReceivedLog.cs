/*
 * A notification log entry rendered as "Received" followed by the message id.
 */
using MelneRio.Collector.Vcf.Proxy.Common.Logs;

namespace MelneRio.Collector.Vcf.Proxy.Logs
{
    public class NotificationReceivedLog : INotificationLog
    {
        private readonly Guid _messageId;

        public NotificationReceivedLog(Guid messageId)
        {
            _messageId = messageId;
        }

        public string GetMessage()
        {
            return $"Received {_messageId}";
        }
    }
}
