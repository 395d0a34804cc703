using MelneRio.Collector.Vcf.Proxy.ChangeSets;

namespace MelneRio.Collector.Vcf.Proxy.Services;

/// <summary>
/// One lock per agent: Wait blocks while another caller holds the agent's lock.
/// </summary>
public class AgentCollectorLock : IAgentCollectorLock
{
    private readonly KeyedSemaphore<Guid> _locks = new(initialCount: 1, maxCount: 1);

    public void Wait(Guid agentId) => _locks.Get(agentId).Wait();

    public void Release(Guid agentId) => _locks.Get(agentId).Release();
}
