using System.Diagnostics.CodeAnalysis;
using MelneRio.Agent.Interface.Models;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Host.Network;

/// <summary>
/// The agent's identity as its connection tags carry it (AgentId, InstanceId; see the agent's connector).
/// </summary>
internal static class ChannelEndPointAgentExtensions
{
    public static bool TryGetAgentId(this ChannelEndPoint endPoint, [NotNullWhen(true)] out AgentId? agentId)
    {
        agentId = endPoint.Tags != null && endPoint.Tags.TryGetValue("AgentId", out var value) ? AgentId.TryParse(value) : null;
        return agentId != null;
    }

    public static bool TryGetAgentInstanceId(this ChannelEndPoint endPoint, [NotNullWhen(true)] out AgentInstanceId? instanceId)
    {
        instanceId = endPoint.Tags != null && endPoint.Tags.TryGetValue("InstanceId", out var value) ? AgentInstanceId.TryParse(value) : null;
        return instanceId != null;
    }
}
