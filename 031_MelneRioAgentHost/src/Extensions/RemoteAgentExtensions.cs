using System.Collections.Generic;
using System.Linq;
using MelneRio.Agent.Interface.HostInterfaces;

namespace MelneRio.Agent.Host.Extensions;

public static class RemoteAgentExtensions
{
    /// <summary>
    /// The instance of an agent that runs on the primary node, or null.
    /// </summary>
    public static IRemoteAgent? FindPrimaryAgent(this IEnumerable<IRemoteAgent> instances)
    {
        return instances.FirstOrDefault(a => a.AgentDefinition?.IsPrimary == true);
    }
}
