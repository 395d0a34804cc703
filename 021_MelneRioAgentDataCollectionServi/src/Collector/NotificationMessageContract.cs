using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.DataCollectionService.Collector;

/// <summary>
/// The agent pulls this service's notification messages, oldest first, and acknowledges the ones it has taken.
/// </summary>
[ContractHost(ActivationMode = TypeActivationMode.SinglePerHost)]
public sealed class NotificationMessageContract : INotificationMessageContract
{
    private readonly INotificationMessageService _notificationMessageService;

    public NotificationMessageContract(INotificationMessageService notificationMessageService)
    {
        _notificationMessageService = notificationMessageService;
    }

    /// <summary>
    /// Both arguments go unchanged to GetFromBeginning, which decides what the batch holds.
    /// </summary>
    public Task<NotificationMessagesResultDto> GetAsync(long byteSize, long? lastMessageOrdinalId) =>
        _notificationMessageService.GetFromBeginning(byteSize, lastMessageOrdinalId);

    /// <summary>
    /// Accepted ids arrive as intervals, not one by one.
    /// </summary>
    public Task AcceptAsync(IdentifiersIntervalDto[] notificationMessageIds) =>
        _notificationMessageService.AcceptAsync(notificationMessageIds);
}
