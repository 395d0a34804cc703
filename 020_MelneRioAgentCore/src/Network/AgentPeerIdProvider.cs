/*
 * Supplies the agent id that network peer ids are built from. It reads the agent config and the
 * installed products. It returns the config's AgentId when the products report IsOnPrimaryVbr, and
 * the InstanceId otherwise.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Configuration.Extensions;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Core.Network;

public class AgentPeerIdProvider : NetworkPeerIdProvider
{
    
    private readonly IOneAgentConfigProvider _configProvider;
    private readonly IProductsMonitoringService _productsMonitor;
    
    public AgentPeerIdProvider(
        IOneAgentConfigProvider configProvider,
        IProductsMonitoringService productsMonitor
        )
    {
        _configProvider = configProvider;
        _productsMonitor = productsMonitor;
    }

    protected override async Task<AgentId> GetAgentId(CancellationToken cancellationToken)
    {
        var config = _configProvider.GetAgentConfig();
        // The product list is queried on every call, so the choice follows the installed products
        // at the time of the request, not at construction.
        var isOnVbr = (await _productsMonitor.GetInstalledProductsAsync(cancellationToken)).IsOnPrimaryVbr();        
        return isOnVbr ? (AgentId)config.AgentId.Value : (AgentId)config.InstanceId.Value;
    }
}
