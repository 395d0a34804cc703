/*
 * Adds a guest-registration check in front of the validation that LimitedEndpointsVcfInterceptor
 * performs. Each incoming call is denied with InvokeDeniedException unless the guest agents
 * manager reports this agent instance as registered. Only after that check passes does the base
 * class's validation run on the call.
 */
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using Cyleno.Communication.TypeProvider;

using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;

using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Host.Network.Interceptors;

/// <summary>
/// Validates incoming calls specific for a guest agent
/// </summary>
internal class GuestAgentVcfInterceptor : LimitedEndpointsVcfInterceptor
{
    private readonly AgentInstanceId _agentInstanceId;
    private readonly IGuestAgentsManager _guestAgentsManager;

    public GuestAgentVcfInterceptor(
        IGuestAgentsManager guestAgentsManager,
        AgentId agentId, 
        AgentInstanceId agentInstanceId, 
        VcfMethodInfo[] allowedMethods, 
        ILogger logger)
        : base(agentId, agentInstanceId, allowedMethods, logger)
    {
        _agentInstanceId = agentInstanceId;
        _guestAgentsManager = guestAgentsManager;
    }

    protected override async Task ValidateCallAsync(IIncomingCallInfo call)
    {
        // Registration is checked again on every call and not cached, so an instance that is no
        // longer registered is denied on its next call; the lookup cannot be cancelled.
        if (!await _guestAgentsManager.IsRegisteredAsync(_agentInstanceId, CancellationToken.None))
        {
            throw new InvokeDeniedException(
                $"Failed to perform the operation. Cannot register Cyleno Analytics service with instance ID {_agentInstanceId}.");
        }

        await base.ValidateCallAsync(call);
    }
}
