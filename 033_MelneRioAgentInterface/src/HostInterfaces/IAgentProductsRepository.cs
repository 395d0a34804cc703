/*
 * Declares asynchronous persistence, keyed by product id, of which agent serves a product. Records
 * can be added, looked up, reassigned to a new agent with an info string, and removed singly or
 * for all products of one agent.
 */
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IAgentProductsRepository
{
    Task AddAsync(AgentProductInfo agentProduct, CancellationToken cancellationToken);

    Task<AgentProductInfo> FindProductAgentAsync(string productId, CancellationToken cancellationToken);

    Task UpdateProductAgent(string productId, AgentId newAgentId, string info, CancellationToken cancellationToken);

    Task RemoveProductAsync(string productId, CancellationToken cancellationToken);

    Task RemoveProductsAsync(AgentId agentId, CancellationToken cancellationToken);
}
