using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using Cyleno.Communication.TypeProvider;

using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Products;

namespace MelneRio.Agent.Host.Network.Interceptors;

/// <summary>
/// Chooses the interceptor for a connecting agent: a guest agent may only register, report its piers and send
/// heartbeats, an agent whose state is Deleted may only register (and learn it is deleted) or unregister, and any other
/// agent may call everything.
/// </summary>
internal class InterceptorFactory
{
    /// <summary>
    /// Heartbeats and pier status stay allowed, so a guest agent remains visible while every other
    /// call is refused.
    /// </summary>
    private static readonly VcfMethodInfo[] GuestAgentMethods =
    {
        new(IAgentHostContract.AgentHostContractName, nameof(IAgentHostContract.RegisterAgentConnectionAsync)),
        new(IAgentHostContract.AgentHostContractName, nameof(IAgentHostContract.SetPierConnectionStatus)),
        new(IAgentHostContract.AgentHostContractName, nameof(IAgentHostContract.UpdateAgentHeartbeat)),
    };

    /// <summary>
    /// Registration stays allowed so that a deleted agent can still connect and learn its state.
    /// </summary>
    private static readonly VcfMethodInfo[] DeletedAgentMethods =
    {
        new(IAgentHostContract.AgentHostContractName, nameof(IAgentHostContract.RegisterAgentConnectionAsync)),
        new(IAgentHostContract.AgentHostContractName, nameof(IAgentHostContract.UnregisterAgent)),
    };

    private readonly IGuestAgentsManager _guestAgentsManager;
    private readonly IAgentsStateRepository _agentsStateRepository;

    public InterceptorFactory(IGuestAgentsManager guestAgentsManager, IAgentsStateRepository agentsStateRepository)
    {
        _guestAgentsManager = guestAgentsManager;
        _agentsStateRepository = agentsStateRepository;
    }

    public async Task<IIncomingCallInterceptor> CreateAgentInterceptorAsync(
        AgentId agentId,
        AgentInstanceId instanceId,
        VbrHighAvailabilityRole role,
        ILogger logger,
        CancellationToken cancellationToken)
    {
        // The guest check comes first, so a guest instance gets the guest interceptor whatever
        // state is stored for it.
        if (await _guestAgentsManager.FindGuestAgent(instanceId, cancellationToken) is not null)
        {
            return new GuestAgentVcfInterceptor(_guestAgentsManager, agentId, instanceId, GuestAgentMethods, logger);
        }

        // For non-guest agents only the Deleted state restricts calls.
        var state = await _agentsStateRepository.GetAsync(agentId, instanceId, cancellationToken);
        if (state.State == AgentState.Deleted)
        {
            return new LimitedEndpointsVcfInterceptor(agentId, instanceId, DeletedAgentMethods, logger);
        }

        // Every other state gets the default interceptor, which does not restrict by method.
        return new DefaultAgentInterceptor();
    }
}
