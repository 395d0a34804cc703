/*
 * Answers whether an agent instance is connected by looking it up in the host's agent manager. The
 * answer is computed synchronously and returned as a completed task, and Dispose has nothing to
 * release.
 */
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Enums;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    /// <summary>
    /// Transport for manipulation of agent on the host side.
    /// </summary>
    internal class RemoteAgentManagerTransport : IRemoteAgentManagerTransport
    {
        private readonly IRemoteAgentManager _agentsManager;
        private readonly ILogger _logger;

        public RemoteAgentManagerTransport(IRemoteAgentManager agentsManager, ILogger logger)
        {
            _logger = logger;
            _agentsManager = agentsManager;
        }

        public Task Dispose(bool taskCompleted)
        {
            return Task.CompletedTask;
        }

        public Task<bool> IsAgentConnected(AgentInstanceId agentInstanceId)
        {
            try
            {
                AgentStatusInfo? agentInfo = _agentsManager.FindAgentInfo(agentInstanceId);

                // A missing agent gives a null status, which never equals Connected, so the method
                // reports false.
                return Task.FromResult(agentInfo?.Status == AgentStatus.Connected);
            }
            catch
            {
                // Any exception from the lookup is also reported as not connected.
                return Task.FromResult(false);
            }
        }
    }
}
