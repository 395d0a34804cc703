/*
 * A notification log entry rendered as "Invoked" followed by the message id.
 */
using MelneRio.Collector.Vcf.Proxy.Common.Logs;

namespace MelneRio.Collector.Vcf.Proxy.Logs
{
    public class NotificationInvokedLog : INotificationLog
    {
        private readonly Guid _messageId;

        public NotificationInvokedLog(Guid messageId)
        {
            _messageId = messageId;
        }

        public string GetMessage()
        {
            return $"Invoked {_messageId}";
        }
    }
}
