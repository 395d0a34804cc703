using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;

namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;

/// <summary>
/// One notification on its way to the database: its data, the same data serialized as stored, and the batch
/// it belongs to.
/// </summary>
public record NotificationMessageItem(
    Guid MessageId,
    NotificationMessageType NotificationMessageType,
    INotificationDataDto NotificationData,
    string SerializedNotificationData,
    BatchInfo BatchInfo)
{
    /// <summary>
    /// The record a record event is about, with the event's type; other notifications have none.
    /// </summary>
    public string RecordKey => NotificationData is RecordEventDto recordEvent
        ? $"{NotificationMessageType}-{recordEvent.GetRecordKey()}"
        : null;
}
