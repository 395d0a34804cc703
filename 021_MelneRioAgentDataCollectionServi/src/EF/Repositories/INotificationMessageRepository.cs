#region

using MelneRio.Collector;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;

#endregion

namespace MelneRio.Agent.DataCollectionService.EF.Repositories;

/// <summary>
/// Removal here works on identifier intervals, not on one message plus everything before it.
/// </summary>
public interface INotificationMessageRepository
{
    Task SaveAsync(IEnumerable<NotificationMessageItem> items);

    /// <summary>
    /// Removes notifications from database
    /// </summary>
    /// <param name="messageIds">Messages unique identifiers</param>
    /// <returns>Count of removed messages</returns>
    Task<int> RemoveAsync(IdentifiersIntervalDto[] messageIds);

    /// <summary>
    /// Gets notification by ordinal identifier
    /// </summary>
    /// <param name="ordinalId">Ordinal id</param>
    /// <returns>Notification message</returns>
    Task<NotificationMessageDto> FindAsync(long ordinalId);

    /// <summary>
    /// Gets notification by message guid
    /// </summary>
    /// <param name="messageId">Message guid</param>
    /// <returns>Notification message</returns>
    Task<NotificationMessageDto> FindAsync(Guid messageId);

    /// <summary>
    /// minimalId and maximalId bound the ordinal range; byteSizeLimit stops collecting once
    /// reached.
    /// </summary>
    Task<NotificationMessagesResultDto> GetFromBeginning(long byteSizeLimit, long minimalId, long maximalId);
    /// <summary>
    /// Unlike the cache repository, these methods take no cancellation token.
    /// </summary>
    Task<int> CountAsync();
}
