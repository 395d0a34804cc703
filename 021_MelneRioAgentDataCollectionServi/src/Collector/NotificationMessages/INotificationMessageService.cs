using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;
using MelneRio.Collector;

namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;

public interface INotificationMessageService : IDisposable
{
    /// <summary>
    /// From beginning according to the order number (oldest to newest)
    /// </summary>
    /// <param name="byteSizeLimit">Byte limit to stop collecting messages when limit is reached</param>
    /// <param name="lastMessageOrdinalId">If provided, shall include messages after <paramref name="lastMessageOrdinalId"/></param>
    /// <returns>A collection of messages with metadata to paging</returns>
    Task<NotificationMessagesResultDto> GetFromBeginning(long byteSizeLimit, long? lastMessageOrdinalId = null);

    /// <summary>
    /// Accepts the messages
    /// </summary>
    /// <param name="recordMessageIds">Messages notification guids</param>
    Task AcceptAsync(IdentifiersIntervalDto[] recordMessageIds);

    /// <summary>
    /// Each Save method turns one collector event into a stored notification message.
    /// </summary>
    Task SaveRecordCreatedMessageAsync(ITask task, ICollection collection, IRecord record, CancellationToken cancellationToken = default);
    Task SaveRecordUpdatedMessageAsync(ITask task, ICollection collection, IRecord record, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes a full record, while strategies receive only an IKey on removal, so callers must
    /// supply a record.
    /// </summary>
    Task SaveRecordDeletedMessageAsync(ITask task, ICollection collection, IRecord record, CancellationToken cancellationToken = default);
    Task SaveCollectionStartedMessageAsync(ITask task, ICollection collection, CancellationToken cancellationToken = default);
    Task SaveCollectionCompletedMessageAsync(ITask task, ICollection collection, CancellationToken cancellationToken = default);
    /// <summary>
    /// Description is a plain string here; strategy callbacks carry IStateDescription, which must
    /// be converted before this call.
    /// </summary>
    Task SaveCollectionStateMessageAsync(ITask task, ICollection collection, ECollectionState state, string description, CancellationToken cancellationToken = default);
    Task SaveCollectionMigratedMessageAsync(ITask task, ICollection collection, Guid to, CancellationToken cancellationToken = default);
    /// <summary>
    /// Task-level state, so no collection is involved.
    /// </summary>
    Task SaveTaskStateMessageAsync(ITask task, ETaskState state, string description, CancellationToken cancellationToken = default);
}
