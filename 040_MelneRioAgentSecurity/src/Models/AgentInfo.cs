/*
 * Immutable record of an agent's identity, instance, host name and version. ToString writes each
 * value after a label, e.g. "AgentId : a InstanceId: i HostName: h Version: 1.2", with a space
 * before the first colon only.
 */
using System;
using System.Runtime.CompilerServices;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Security.Models;

public class AgentInfo
{
    public AgentId AgentId { get; }

    public AgentInstanceId InstanceId { get; }

    public string HostName { get; }

    public Version Version { get; }

    public AgentInfo(AgentId agentId, AgentInstanceId instanceId, string hostName, Version version)
    {
        AgentId = agentId;
        InstanceId = instanceId;
        HostName = hostName;
        Version = version;
    }

    public override string ToString()
    {
        return $"{"AgentId"} : {AgentId} {"InstanceId"}: {InstanceId} {"HostName"}: {HostName} {"Version"}: {Version}";
    }
}
