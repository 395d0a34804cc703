/*
 * Receives notifications that an agent has new record messages and records that agent id in the
 * injected repository. The ContractHost attribute sets per-session activation.
 */
using System;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Collector.Vcf.Proxy.ChangeSets;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Collector.Vcf.Proxy.Services;

[ContractHost(ActivationMode = TypeActivationMode.PerSession)]
public class RecordMessageNotificationContractService : IRecordMessageNotificationContract
{
    private IRecordMessageNotificationRepository _notificationRepository;

    public RecordMessageNotificationContractService(IRecordMessageNotificationRepository notificationRepository)
    {
        _notificationRepository = notificationRepository;
    }

    public Task NewMessagesNotificationAsync(Guid agentId)
    {
        _notificationRepository.RegisterNotification(agentId);
        // Registration happens synchronously, so an already completed task is returned.
        return Task.CompletedTask;
    }
}
