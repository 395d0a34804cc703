/*
 * Declares the host's operations on guest agents, each keyed by an AgentInstanceId. The members
 * check rejection and registration, register with a host name, certificate type and thumbprint,
 * unregister, list or find GuestAgentInfo records and accept a guest. IsKnownGuest checks an id
 * and a thumbprint together. The asynchronous members take a CancellationToken, while
 * GetGuestAgentConnection and ConnectGuestAgent are synchronous and bind an instance to a channel
 * endpoint.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IGuestAgentsManager
{
    System.Threading.Tasks.Task<bool> IsRejectedAsync(AgentInstanceId instanceId,
        System.Threading.CancellationToken cancellationToken);

    System.Threading.Tasks.Task<bool> IsRegisteredAsync(AgentInstanceId instanceId,
        System.Threading.CancellationToken cancellationToken);

    /// <summary>
    /// Registration takes the host name, certificate type and thumbprint, but the status checks
    /// above query by instance id alone.
    /// </summary>
    System.Threading.Tasks.Task RegisterAsync(
        AgentInstanceId instanceId,
        string agentHost,
        AgentCertificateType agentCertificateType,
        string certificateThumbprint,
        System.Threading.CancellationToken cancellationToken);

    System.Threading.Tasks.Task UnregisterAsync(AgentInstanceId instanceId,
        System.Threading.CancellationToken cancellationToken);

    System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<GuestAgentInfo>> ListGuestAgentsAsync(
        System.Threading.CancellationToken cancellationToken);

    System.Threading.Tasks.Task<GuestAgentInfo> FindGuestAgent(AgentInstanceId agentInstanceId,
        System.Threading.CancellationToken cancellationToken);

    IGuestAgentConnection GetGuestAgentConnection(AgentInstanceId instanceId);

    void ConnectGuestAgent(AgentInstanceId instanceId, Cyleno.SPP.Communication.ChannelEndPoint channelEndPoint);

    System.Threading.Tasks.Task AcceptGuest(AgentInstanceId instanceId,
        System.Threading.CancellationToken cancellationToken);

    System.Threading.Tasks.Task<bool> IsKnownGuest(AgentInstanceId agentId, string certificateThumbprint,
        System.Threading.CancellationToken cancellationToken);
}
