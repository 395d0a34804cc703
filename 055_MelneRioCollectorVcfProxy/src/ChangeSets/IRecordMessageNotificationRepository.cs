/*
 * Per-agent notification flags that can be registered, checked and reset by agent id.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

public interface IRecordMessageNotificationRepository
{
    void RegisterNotification(Guid agentId);
    bool HasNotification(Guid agentId);
    void ResetNotification(Guid agentId);
}
