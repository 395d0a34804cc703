using System.Collections.Concurrent;

namespace MelneRio.Collector.Vcf.Proxy.Services;

/// <summary>
/// The current state id of each agent; an agent whose state was never set has Guid.Empty.
/// </summary>
public class AgentStateId : IAgentStateId
{
    private readonly ConcurrentDictionary<Guid, Guid> _states = new();

    public void Set(Guid agentId, Guid stateId) => _states[agentId] = stateId;

    public Guid Get(Guid agentId) => _states.GetValueOrDefault(agentId);
}
