/*
 * Stores a state id for an agent id and returns it on request.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy.Services;

public interface IAgentStateId
{
    void Set(Guid agentId, Guid stateId);
    Guid Get(Guid agentId);
}
