using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Collector.Vcf.Proxy.Common.ContractAccessor;
using SelvoVio;

namespace MelneRio.Collector.Vcf.Proxy;

/// <summary>
/// Gives the contracts of an agent's data collection service satellite through the agent host server, each call
/// retried as the service settings say (VcfProxyCallRetriesCount, VcfProxyCallRetriesDelay).
/// </summary>
public class VcfProxyProvider : IVcfProxyProvider
{
    private readonly IOneAgentHostServer _agentHostServer;
    private readonly ILogger<VcfProxyProvider> _logger;

    public VcfProxyProvider(IOneAgentHostServer agentHostServer, ILogger<VcfProxyProvider> logger)
    {
        _agentHostServer = agentHostServer;
        _logger = logger;
    }

    public TContract GetRemoteContract<TContract>(Guid agentId) where TContract : class
    {
        var spec = new RemoteContractAccessorSpec<TContract, Guid>(
            agentId,
            MonitorServiceSettings.VcfProxyCallRetriesCount,
            MonitorServiceSettings.VcfProxyCallRetriesDelay,
            id => _agentHostServer.GetRemoteContractAsync<TContract>(
                new NetworkPierId(new AgentId(id), DataCollectionPackage.SatelliteType), CancellationToken.None),
            (_, _) => { });

        return RemoteContractAccessorFactory.Create(spec, _logger);
    }
}
