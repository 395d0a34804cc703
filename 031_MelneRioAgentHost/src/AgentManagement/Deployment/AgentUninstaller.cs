/*
 * Uninstalls one agent instance by asking the remote agent manager to start its uninstall, behind
 * the synchronous IAgentDeployer Start call.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host.AgentManagement.Deployment;

internal class AgentUninstaller : IAgentDeployer
{
    private readonly IRemoteAgentManager _remoteAgentManager;
    private readonly AgentId _agentId;
    private readonly AgentInstanceId _instanceId;

    public AgentUninstaller(
        IRemoteAgentManager remoteAgentManager,
        AgentId agentId,
        AgentInstanceId instanceId)
    {
        _remoteAgentManager = remoteAgentManager;
        _agentId = agentId;
        _instanceId = instanceId;
    }

    public Guid Start()
    {
        // Blocks the caller until the remote call completes, with no way to cancel it; its
        // exceptions propagate out of Start.
        UninstallAsync(CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        // No task id is produced on this path, so Guid.Empty is returned.
        return Guid.Empty;
    }

    private async Task UninstallAsync(CancellationToken cancellationToken)
    {
        await _remoteAgentManager.StartAgentUninstallAsync(_agentId, _instanceId, cancellationToken);
    }
}
