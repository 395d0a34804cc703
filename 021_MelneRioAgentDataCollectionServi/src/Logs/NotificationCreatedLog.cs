/*
 * Stores a message id and body and renders them as a log line of the form "Created <id> (<body>)",
 * with the body as given.
 */
using MelneRio.Collector.Vcf.Proxy.Common.Logs;

namespace MelneRio.Agent.DataCollectionService.Logs;

public class NotificationCreatedLog : INotificationLog
{
    private readonly Guid _messageId;
    private readonly string _body;

    public NotificationCreatedLog(Guid messageId, string body)
    {
        _messageId = messageId;
        _body = body;
    }

    public string GetMessage() => 
        $"Created {_messageId} ({_body})";
}
