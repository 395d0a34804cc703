/*
 * Registers, removes and looks up the products that agents report as monitored. Registration
 * checks the two product kinds separately and hands each one with a non-empty product id to its
 * own registrar. Removal clears every product of an agent in one repository call. The lookup maps
 * product ids to the agents that own them.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Products;

namespace MelneRio.Agent.Host.AgentManagement.Products;

internal class AgentProductsManager
{
    private readonly ILogger<AgentProductsManager> _logger;

    private readonly IAgentProductsRepository _agentProducts;

    public AgentProductsManager(IAgentProductsRepository agentProducts, ILogger<AgentProductsManager> logger)
    {
        _agentProducts = agentProducts;
        _logger = logger;
    }

    public async Task RegisterAgentProducts(
        AgentId agentId,
        string host,
        MonitoredProductsInfo products,
        CancellationToken cancellationToken)
    {
        // An empty or null product id means that product is not present on the agent, so it is
        // skipped.
        if (!string.IsNullOrEmpty(products.Vbr.ProductId))
        {
            var vbrRegistrar = new VbrProductRegistrar(products.Vbr, _agentProducts, _logger);
            await vbrRegistrar.RegisterOrUpdate(agentId, host, cancellationToken);
        }

        if (!string.IsNullOrEmpty(products.Em.ProductId))
        {
            var emRegistrar = new EnterpriseManagerProductRegistrar(products.Em, _agentProducts, _logger);
            await emRegistrar.RegisterOrUpdate(agentId, host, cancellationToken);
        }
    }

    public async Task UnregisterAgentProducts(AgentId agentId, CancellationToken cancellationToken)
    {
        await _agentProducts.RemoveProductsAsync(agentId, cancellationToken);
    }

    /// <summary>
    /// Returns distinct agents in the order first found. Unknown product ids are skipped, so the
    /// result can be shorter than the input or empty.
    /// </summary>
    public async Task<ICollection<AgentId>> GetProductAgents(string[] productIds, CancellationToken cancellationToken)
    {
        var agents = new List<AgentId>();
        foreach (var productId in productIds)
        {
            var agentInfo = await _agentProducts.FindProductAgentAsync(productId, cancellationToken);
            if (agentInfo != null && !agents.Contains(agentInfo.AgentId))
            {
                agents.Add(agentInfo.AgentId);
            }
        }

        return agents;
    }
}
