/*
 * Declares storage of GuestAgentInfo records: list all, find one by AgentInstanceId, save a record
 * and delete by id. Every member is asynchronous and takes a CancellationToken.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IGuestAgentsRepository
{
    System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<GuestAgentInfo>> ListAsync(
        System.Threading.CancellationToken cancellationToken);

    System.Threading.Tasks.Task<GuestAgentInfo> FindAsync(AgentInstanceId agentInstanceId,
        System.Threading.CancellationToken cancellationToken);

    System.Threading.Tasks.Task SaveAsync(GuestAgentInfo guestAgent, System.Threading.CancellationToken cancellationToken);
    System.Threading.Tasks.Task DeleteAsync(AgentInstanceId agentId, System.Threading.CancellationToken cancellationToken);
}
