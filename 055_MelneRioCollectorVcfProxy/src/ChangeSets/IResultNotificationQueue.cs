/*
 * Contracts for per-agent queues of long message ids read in batches. A batch exposes its ids, can
 * express them as identifier intervals and is given back through Release; an agent must be
 * registered before its queue is used.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets;

public interface IResultNotificationBatch
{
    long[] MessageIds { get; }
    void Release();

    IEnumerable<IdentifiersIntervalDto> GetIntervals();
}

public interface IResultNotificationQueue
{
    Task EnqueueAsync(Guid agentId, long messageId);
    Task<IResultNotificationBatch> DequeueAsync(Guid agentId, CancellationToken cancellationToken);
    void RegisterAgent(Guid agentId);
    void UnregisterAgent(Guid agentId);
}
