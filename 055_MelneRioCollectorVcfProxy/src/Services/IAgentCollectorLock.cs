/*
 * Wait and release calls, each scoped to a single agent id.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy.Services;

public interface IAgentCollectorLock
{
    void Wait(Guid agentId);

    void Release(Guid agentId);
}
