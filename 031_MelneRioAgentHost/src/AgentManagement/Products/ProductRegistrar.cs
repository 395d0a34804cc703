/*
 * Holds the common registration flow, with subclasses supplying the product id and descriptive
 * text. A product is written to the repository only when no agent is yet recorded for its id.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Products;

namespace MelneRio.Agent.Host.AgentManagement.Products;

internal abstract class ProductRegistrar
{
    private readonly ILogger _logger;

    private readonly IAgentProductsRepository _agentProducts;

    protected ProductRegistrar(IAgentProductsRepository agentProducts, ILogger logger)
    {
        _agentProducts = agentProducts;
        _logger = logger;
    }

    protected abstract string GetProductId();

    protected abstract string GetProductInfo(string host);

    /// <summary>
    /// If any agent already holds this product id, nothing is written. That holds even when the
    /// holder is a different agent or the description has changed, so an existing record is never
    /// updated here.
    /// </summary>
    public async Task RegisterOrUpdate(AgentId agentId, string host, CancellationToken cancellationToken)
    {
        var productId = GetProductId();
        var productInfo = GetProductInfo(host);

        var agentProductInfo = await _agentProducts.FindProductAgentAsync(productId, cancellationToken);
        if (agentProductInfo == null)
        {
            _logger.LogInformation($"Register {productInfo} for Agent[{agentId}]");
            await _agentProducts.AddAsync(new AgentProductInfo(agentId, productId, productInfo), cancellationToken);
        }
    }
}
