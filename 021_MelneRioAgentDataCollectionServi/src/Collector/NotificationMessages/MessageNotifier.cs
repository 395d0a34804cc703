using Microsoft.Extensions.Options;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Network;

namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;

/// <summary>
/// Tells the agent host, through its record message notification contract, that this agent's data collection
/// service has new notification messages to pull.
/// </summary>
public class MessageNotifier : IMessageNotifier
{
    private readonly IRemoteContractProvider _remoteContractProvider;
    private readonly IOptions<DataCollectionServiceConfig> _options;

    public MessageNotifier(IRemoteContractProvider remoteContractProvider, IOptions<DataCollectionServiceConfig> options)
    {
        _remoteContractProvider = remoteContractProvider;
        _options = options;
    }

    public Task SendNewMessagesNotificationAsync() =>
        _remoteContractProvider.GetRemoteContract<IRecordMessageNotificationContract>()
                               .NewMessagesNotificationAsync(_options.Value.AgentId.Value);
}
