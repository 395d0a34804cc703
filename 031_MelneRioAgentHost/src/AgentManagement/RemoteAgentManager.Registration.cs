using Microsoft.Extensions.Logging;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Host.AgentManagement
{
    internal partial class RemoteAgentManager
    {
        /// <summary>
        /// Registers the agent that called on endPoint. At most MaxAgentRegistrationQueueSize registrations run at
        /// once; one more is told the server is busy. Guests are answered Guest (a rejected guest, like an agent
        /// whose state is Deleted, is told it is deleted); a secondary agent must carry the id of its primary node's
        /// agent. A registered agent's products are stored, and its host-side agent is created or reused and
        /// connected; the answer carries the agent's work mode.
        /// </summary>
        public async Task<AgentRegistrationResponse> RegisterAgentAsync(AgentConnectionRegistrationInfo registrationInfo,
            ChannelEndPoint endPoint,
            CancellationToken cancellationToken)
        {
            using var logOp = _logger.Operation($"Agent[{registrationInfo.AgentId}] InstanceId: {registrationInfo.InstanceId} ChannelId:{endPoint?.ChannelId}");

            if (!await _semaphore.WaitAsync(0, cancellationToken))
            {
                logOp.SetWarningResult("Server is busy");
                return AgentRegistrationResponse.ServerBusy;
            }

            try
            {
                var agentId = registrationInfo.AgentId;
                var instanceId = registrationInfo.InstanceId;

                if (await _guestAgentsManager.IsRegisteredAsync(instanceId, cancellationToken))
                {
                    var guestResponse = await _guestAgentsManager.IsRejectedAsync(instanceId, cancellationToken)
                        ? AgentRegistrationResponse.AgentDeleted
                        : AgentRegistrationResponse.Guest;
                    logOp.SetSuccessResult($"{guestResponse}");
                    return guestResponse;
                }

                if (await GetAgentInstanceState(agentId, instanceId, cancellationToken) == AgentState.Deleted)
                {
                    logOp.SetSuccessResult($"{AgentRegistrationResponse.AgentDeleted}");
                    return AgentRegistrationResponse.AgentDeleted;
                }

                var isPrimary = registrationInfo.MonitoredProductsInfo?.IsOnPrimaryVbr() ?? true;
                if (!isPrimary)
                {
                    var primaryAgentId = await GetSecondaryAgentId(registrationInfo.MonitoredProductsInfo!, cancellationToken);
                    if (primaryAgentId != agentId)
                    {
                        logOp.SetWarningResult($"The agent ID of the primary node is {primaryAgentId}");
                        return AgentRegistrationResponse.IncorrectAgentId(primaryAgentId);
                    }
                }

                _agentBeforeRegisteredEvent.RaiseSafe(registrationInfo, e => _logger.LogWarning(e, "AgentBeforeRegisteredEvent notification error"));

                if (registrationInfo.MonitoredProductsInfo is not null)
                {
                    await RegisterAgentProductsIfNeeded(registrationInfo, cancellationToken);
                }

                var agent = AddOrGetAgent(registrationInfo, isPrimary);
                if (endPoint is not null)
                {
                    _connectionsFromAgents[endPoint.ChannelId] = agent;
                }

                agent.OnConnect(registrationInfo.AgentInfo);

                _agentRegisteredEvent.RaiseSafe(registrationInfo, e => _logger.LogWarning(e, "AgentRegisteredEvent notification error"));

                var response = await GetAgentInstanceState(agentId, instanceId, cancellationToken) == AgentState.OnHold
                    ? AgentRegistrationResponse.OnHold
                    : AgentRegistrationResponse.Registered;
                logOp.SetSuccessResult($"{response} {agent}");
                return response;
            }
            catch (Exception e)
            {
                logOp.SetErrorResult(e);
                throw;
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// The host-side agent of the registering instance: the one already known (a reconnect keeps its state) or a
        /// new one, added to the agent's instances.
        /// </summary>
        private IRemoteAgent AddOrGetAgent(AgentConnectionRegistrationInfo info, bool isPrimary)
        {
            var instances = _agents.GetOrAdd(info.AgentId, _ => new List<IRemoteAgent>());
            lock (instances)
            {
                if (TryGetAgentInstance(instances, info.InstanceId, out var existing))
                {
                    return existing;
                }

                var definition = new AgentDefinition
                {
                    AgentId = info.AgentId,
                    InstanceId = info.InstanceId,
                    ComputerUid = info.AgentInfo?.ComputerUid,
                    HostName = info.AgentInfo?.HostName ?? string.Empty,
                    OsType = info.OsType,
                    IsPrimary = isPrimary,
                    PeerId = info.PeerId
                };

                var agent = new RemoteAgent(definition, _agentTaskManager, _loggerFactory.CreateLogger<RemoteAgent>(),
                    _hostServer, OnAgentStatusChanged);
                instances.Add(agent);
                return agent;
            }
        }
    }
}
