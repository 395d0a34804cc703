/*
 * Declares one call that starts certificate deployment for an agent instance on a host and returns
 * a Guid.
 */
using System;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IAgentCertificateDeploymentManager
{
    Guid StartAgentCertificateDeployment(AgentId agentId, AgentInstanceId instanceId, string hostName);
}
