/*
 * Notify does not send at once. It adds the message to a TimeBasedNotificationsCollection that
 * merges equal messages and hands them to SendNotification on its timer. SendMessage works out the
 * targets, stamps a global and a per-topic sequence number, and sends through the web service's
 * hub context. Both counters are static, so every instance in the process shares them.
 */
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Notifications;

namespace Cyleno.Reporter.WebApiService.Notifications;

using System.Linq;
using System.Threading;
using static StructuredLogging.LogProvider;
using static StructuredLogging.LogExtensions;

public class NotificationService : INotificationService, IDisposable
{
    private static long _messageCounter;
    private static readonly ConcurrentDictionary<NotificationTopic, long> Counters = new();

    private readonly IReporterWebService _webService;
    private readonly TimeBasedNotificationsCollection _notifications;

    public NotificationService(IReporterWebService webService)
    {
        _webService = webService;
        // 2000 is the batching interval in milliseconds, so a notification can be delayed by up to
        // about two seconds.
        _notifications = new TimeBasedNotificationsCollection(2000, SendNotification);
    }

    public Task Notify(NotificationMessage message)
    {
        // Null is rejected before it reaches the batching collection, where it would be used as a
        // dictionary key.
        if (message == null)
        {
            throw new ArgumentNullException(nameof(message));
        }

        Log.FunctionVerbose(() => $"Topic={message.Topic}, EventType={message.EventType}, Data={message.Data.ToJsonSafe(Formatting.None)}");

        _notifications.Add(message);

        return Task.CompletedTask;
    }

    public Task Notify(NotificationTopic topic, NotificationEventType eventType, object data, IEnumerable<string> clients)
    {
        Log.FunctionVerbose(() => $"Topic={topic}, EventType={eventType}, Data={data.ToJsonSafe(Formatting.None)}");

        var message = new NotificationMessage(topic, eventType, data, clients);

        _notifications.Add(message);

        return Task.CompletedTask;
    }

    public IEnumerable<string> GetAllClients()
    {
        return ConnectionsStore.AllConnections().Select(c => c.Id);
    }

    public void SendNotification(NotificationMessage message)
    {
        // Fire-and-forget: the timer thread that calls this does not wait for the send to finish.
        Task.Factory.StartNew(async () => { await SendMessage(message); });
    }

    private async Task SendMessage(NotificationMessage message)
    {
        // Null targets mean a broadcast to every connection in ConnectionsStore at send time, not
        // at Notify time.
        var targetClients = message.TargetClients == null
            ? GetAllClients().ToList()
            : message.TargetClients.ToList();

        Log.FunctionInfo(
            $"Topic={message.Topic}, EventType={message.EventType}, Data={message.Data.ToJsonSafe(Formatting.None)}" +
            (targetClients.Count > 0
                ? $" To: [{string.Join(',', targetClients)}]"
                : ""));

        // Global id across all topics. For example, topic A then topic B then topic A get
        // MessageId 1, 2, 3 and TopicId 1, 1, 2.
        long currentMessageId = Interlocked.Increment(ref _messageCounter);

        // The first message on a topic gets 1, and each later one gets the previous value plus
        // one.
        long currentTopicMessageId = Counters.AddOrUpdate(
            message.Topic,
            _ => 1,
            (_, count) => ++count
        );

        var notification = new NotificationData
        {
            Data = message.Data,
            EventType = message.EventType,
            Topic = message.Topic,
            MessageId = currentMessageId,
            TopicId = currentTopicMessageId
        };

        // With no hub context the notification is dropped, though its ids have already been used.
        if (_webService?.HubContext != null)
        {
            await _webService.HubContext.Send(targetClients, notification);
        }
    }

    public void Dispose()
    {
        _notifications?.Dispose();
    }
}
