/*
 * Tracks remote agent instances in memory and maps their lifecycle and connection changes onto
 * persisted state, network pier status and listener events. Instances are grouped per agent id.
 * Lookups go through TryGetAgentInstances, and single-agent operations act on the primary instance
 * chosen by FindPrimaryAgent. Unregister, hold and resume first write an AgentStateInfo record to
 * the state repository, then change the live agent's work mode or its products. Disconnects
 * reported by the host server and status transitions both update the pier manager before the
 * matching weak event is raised to subscribers.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Common.Security;
using MelneRio.Agent.Host.AgentManagement.Products;
using MelneRio.Agent.Host.Extensions;
using MelneRio.Agent.Host.Network;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentRegistration;
using MelneRio.Agent.Interface.Models.Products;
using MelneRio.Logging;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Host.AgentManagement
{
    internal partial class RemoteAgentManager : IRemoteAgentManager
    {
        private readonly IGuestAgentsManager _guestAgentsManager;
        private readonly IAgentsStateRepository _agentsStateRepository;
        private readonly AgentHostPiersManager _hostPiersManager;
        /// <summary>
        /// Each agent id maps to every known instance of that agent. The dictionary is concurrent,
        /// but each value is a plain List that GetAgents(agentId) hands out directly.
        /// </summary>
        private readonly ConcurrentDictionary<AgentId, List<IRemoteAgent>> _agents = new();
        /// <summary>
        /// Keyed by the host channel id of an incoming connection, so a channel disconnect can be
        /// traced back to the agent that used it.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, IRemoteAgent> _connectionsFromAgents = new();
        /// <summary>
        /// Listeners attach through the public event accessors below, and notifications are raised
        /// through these weak events.
        /// </summary>
        private readonly OneAgentWeakEvent<AgentConnectionRegistrationInfo> _agentBeforeRegisteredEvent = new();
        private readonly OneAgentWeakEvent<AgentConnectionRegistrationInfo> _agentRegisteredEvent = new();
        private readonly OneAgentWeakEvent<IRemoteAgent.RemoteAgentStatusChanged> _agentStatusChangedEvent = new();
        private readonly OneAgentWeakEvent<IRemoteAgent> _agentRemovedEvent = new();
        private readonly IAgentTaskManager _agentTaskManager;
        private readonly IAgentCertificateDeploymentManager _certificateDeploymentManager;
        private readonly ILogger<RemoteAgentManager> _logger;
        private readonly ILoggerFactory _loggerFactory;
        private readonly SemaphoreSlim _semaphore;
        private readonly IOneAgentHostServer _hostServer;
        private readonly AgentProductsManager _agentProductsManager;

        public RemoteAgentManager(IGuestAgentsManager guestAgentsManager,
            AgentHostPiersManager hostPiersManager,
            IOneAgentHostServer oneAgentHostServer,
            IAgentTaskManager agentTaskManager,
            IAgentsStateRepository agentsStateRepository,
            IAgentCertificateDeploymentManager certificateDeploymentManager,
            AgentProductsManager agentProductsManager,
            IOptionsMonitor<OneAgentHostConfig> options,
            ILogger<RemoteAgentManager> logger,
            ILoggerFactory loggerFactory,
            IOneAgentHostServer hostServer)
        {
            _guestAgentsManager = guestAgentsManager;
            _agentsStateRepository = agentsStateRepository;
            _hostPiersManager = hostPiersManager;
            _agentTaskManager = agentTaskManager;
            _certificateDeploymentManager = certificateDeploymentManager;
            _agentProductsManager = agentProductsManager;
            _logger = logger;
            _loggerFactory = loggerFactory;
            _hostServer = hostServer;
            // The initial count comes from the configured maximum registration queue size.
            // CurrentValue is read only here, so later configuration changes do not resize the
            // semaphore.
            _semaphore = new SemaphoreSlim(options.CurrentValue.MaxAgentRegistrationQueueSize);

            // Routes host-level channel drops into OnHostClientDisconnected, which updates pier
            // status and notifies the affected agent.
            oneAgentHostServer.OnClientDisconnected += OnHostClientDisconnected;
        }
        
        public event Action<AgentConnectionRegistrationInfo> AgentBeforeRegisteredEvent
        {
            add => _agentBeforeRegisteredEvent.AddListener(value);
            remove => _agentBeforeRegisteredEvent.RemoveListener(value);
        }

        public event Action<AgentConnectionRegistrationInfo> AgentRegisteredEvent
        {
            add => _agentRegisteredEvent.AddListener(value);
            remove => _agentRegisteredEvent.RemoveListener(value);
        }

        public event Action<IRemoteAgent.RemoteAgentStatusChanged> AgentStatusChangedEvent
        {
            add => _agentStatusChangedEvent.AddListener(value);
            remove => _agentStatusChangedEvent.RemoveListener(value);
        }

        public event Action<IRemoteAgent> AgentRemovedEvent
        {
            add => _agentRemovedEvent.AddListener(value);
            remove => _agentRemovedEvent.RemoveListener(value);
        }

        /// <summary>
        /// Scans the flattened snapshot of all instances across every agent id and returns the
        /// status info of the first instance whose InstanceId matches, or null when none matches.
        /// Exceptions are recorded on the log operation and rethrown.
        /// </summary>
        public AgentStatusInfo? FindAgentInfo(AgentInstanceId agentInstanceId)
        {
            using var logOpe = _logger.Operation($"Agent[{agentInstanceId}]");

            try
            {
                var result = GetAgents()
                    .FirstOrDefault(agent => agent.InstanceId.Equals(agentInstanceId))
                    ?.GetAgentStatusInfo();

                return result;
            }
            catch (Exception e)
            {
                logOpe.SetErrorResult(e);
                throw;
            }
        }

        /// <summary>
        /// Resolves the primary instance of the agent. The same InvalidOperationException is thrown
        /// whether the id is unknown or no instance is primary, and the catch records it on the
        /// trace-level operation before rethrowing.
        /// </summary>
        public IRemoteAgent GetAgent(AgentId agentId)
        {
            using var logOpe = _logger.Operation($"Agent[{agentId}]", LogLevel.Trace);

            try
            {
                if (TryGetAgentInstances(agentId, out var agentInstances))
                {
                    var primaryInstance = agentInstances.FindPrimaryAgent();
                    if (primaryInstance is not null)
                    {
                        return primaryInstance;
                    }
                }

                throw new InvalidOperationException($"Failed to retrieve the product information. Cannot find Cyleno Analytics service with ID {agentId}.");
            }
            catch (Exception e)
            {
                logOpe.SetErrorResult(e);
                throw;
            }
        }

        /// <summary>
        /// Looks up a specific instance rather than the primary. It throws a plain Exception when
        /// either the agent id or the instance id is not found, and it opens no log operation.
        /// </summary>
        public IRemoteAgent GetAgent(AgentId agentId, AgentInstanceId agentInstanceId)
        {
            if (!TryGetAgentInstance(agentId, agentInstanceId, out var instance))
            {
                throw new Exception($"Failed to perform the operation. Cannot find Cyleno Analytics service with ID {agentId} and instance ID {agentInstanceId}.");
            }

            return instance;
        }

        /// <summary>
        /// Returns the stored list itself when the id is known, not a copy. An unknown id yields a
        /// fresh empty list, so callers never receive null.
        /// </summary>
        public ICollection<IRemoteAgent> GetAgents(AgentId agentId)
        {
            return TryGetAgentInstances(agentId, out var instances)
                ? instances
                : new List<IRemoteAgent>();
        }

        /// <summary>
        /// Only transitions into or out of Connected touch the pier manager. For example, Connected
        /// to Disconnected reports a disconnected pier, while Disconnected to Connecting changes
        /// nothing. The event is raised in every case, and the handler given to RaiseSafe logs
        /// notification errors as warnings.
        /// </summary>
        private void OnAgentStatusChanged(IRemoteAgent.RemoteAgentStatusChanged arg)
        {
            var agent = arg.Agent;

            if (arg.NewStatus == One.Enums.AgentStatus.Connected)
            {
                _hostPiersManager.SetPierConnectionStatus(NetworkPierConnectionStatus.ConnectedStatus(
                    agent.AgentId,
                    agent.InstanceId,
                    agent.AgentDefinition.IsPrimary,
                    agent.AgentDefinition.PeerId));
            }
            else if (arg.PrevStatus == One.Enums.AgentStatus.Connected)
            {
                _hostPiersManager.SetPierConnectionStatus(NetworkPierConnectionStatus.DisconnectedStatus(
                    agent.AgentId,
                    agent.InstanceId,
                    agent.AgentDefinition.IsPrimary,
                    agent.AgentDefinition.PeerId));
            }

            _agentStatusChangedEvent.RaiseSafe(arg, e => _logger.LogWarning(e, "AgentStatusChangedEvent notification error"));
        }

        private void OnHostClientDisconnected(ChannelEndPoint endPoint)
        {
            using var opeLog = _logger.Operation($"ChannelId:{endPoint.ChannelId} {endPoint.GetTagsInfo()} {endPoint.RemoteEndpoint}");
            // TryRemove both finds and removes the entry, so a repeated disconnect for the same
            // channel ends in the "Connection not found" branch.
            if (!_connectionsFromAgents.TryRemove(endPoint.ChannelId, out var agent))
            {
                opeLog.SetSuccessResult($"Connection not found. tags:" + endPoint.GetTagsInfo());
            }
            else
            {
                // The pier is marked disconnected before the agent's own OnDisconnect runs.
                _hostPiersManager.SetPierConnectionStatus(
                    NetworkPierConnectionStatus.DisconnectedStatus(agent.AgentId,
                        agent.InstanceId,
                        agent.AgentDefinition.IsPrimary,
                        agent.AgentDefinition.PeerId));

                agent.OnDisconnect();

                opeLog.SetSuccessResult($"Agent[{agent.AgentId}] Disconnected");
            }
        }

        public ICollection<IRemoteAgent> GetAgents()
        {
            // Materializes a new list, so callers can enumerate it while the dictionary changes.
            return _agents.Values.SelectMany((list => list)).ToList();
        }

        public async Task StartAgentUninstallAsync(AgentId agentId, AgentInstanceId instanceId, CancellationToken cancellationToken)
        {
            // Acts on the primary instance of the agent. Because the method is async with no
            // await, a lookup failure surfaces through the returned task.
            GetAgent(agentId).StartUninstall();
        }

        /// <summary>
        /// Persists a Deleted state for one instance, stamped with the current UTC time. The
        /// in-memory agent lists are not modified here.
        /// </summary>
        public async Task UnregisterAgentAsync(AgentId agentId, AgentInstanceId instanceId, CancellationToken cancellationToken)
        {
            using var logOpe = _logger.Operation($"AgentId: {agentId} InstanceId: {instanceId}");

            await _agentsStateRepository.UpdateAsync(
                new AgentStateInfo(agentId, instanceId, AgentState.Deleted, DateTime.UtcNow),
                cancellationToken);
        }

        public async Task UnregisterAgentAsync(AgentId agentId, CancellationToken cancellationToken)
        {
            using var logOpe = _logger.Operation($"AgentId: {agentId}");

            // A null instance id marks the agent as a whole. The state is written before products
            // are unregistered, so if unregistration fails, the Deleted record is already stored.
            await _agentsStateRepository.UpdateAsync(new AgentStateInfo(agentId, null, AgentState.Deleted, DateTime.UtcNow), cancellationToken);
            await _agentProductsManager.UnregisterAgentProducts(agentId, cancellationToken);
        }

        public async Task PutAgentOnHoldAsync(AgentId agentId, CancellationToken cancellationToken)
        {
            using var logOpe = _logger.Operation($"AgentId: {agentId}");

            // The OnHold state is persisted before the primary instance is looked up. If GetAgent
            // throws, the stored state is already OnHold.
            await _agentsStateRepository.UpdateAsync(new AgentStateInfo(agentId, null, AgentState.OnHold, DateTime.UtcNow), cancellationToken);
            var agent = GetAgent(agentId);
            if (agent is null)
            {
                return;
            }
            agent.ChangeAgentWorkMode(One.Enums.AgentWorkMode.OnHold);
        }

        public async Task ResumeAgentAsync(AgentId agentId, CancellationToken cancellationToken)
        {
            using var logOpe = _logger.Operation($"AgentId: {agentId}");

            // Only an OnHold agent-level record is removed, so a Deleted record survives a resume.
            // The primary instance is then switched back to Normal work mode.
            var agentState = await GetAgentState(agentId, cancellationToken);
            if (agentState == AgentState.OnHold)
            {
                await _agentsStateRepository.Remove(agentId, null, cancellationToken);
            }
            var agent = GetAgent(agentId);
            if (agent is null)
            {
                return;
            }
            agent.ChangeAgentWorkMode(One.Enums.AgentWorkMode.Normal);
        }

        public void SetAgentConnectedSafe(AgentId agentId, AgentInstanceId instanceId)
        {
            try
            {
                // OnConnect receives null here. Lookup failures and exceptions from the agent are
                // logged as warnings and swallowed, so the caller never sees them.
                GetAgent(agentId, instanceId).OnConnect(null);
            }
            catch (Exception e)
            {
                _logger.Warning(e.GetFullMessage(true));
            }
        }

        public void SetAgentDisconnectedSafe(AgentId agentId, AgentInstanceId instanceId)
        {
            try
            {
                GetAgent(agentId, instanceId).OnDisconnect();
            }
            catch (Exception e)
            {
                _logger.Warning(e.GetFullMessage(true));
            }
        }

        public void SetAgentHandshakeErrorSafe(AgentId agentId, AgentInstanceId instanceId)
        {
            try
            {
                // Only instances that are not already Connected are flagged, so a late handshake
                // error does not override a live connection. An unknown instance is ignored
                // silently.
                if (TryGetAgentInstance(agentId, instanceId, out var instance) && instance.Status != One.Enums.AgentStatus.Connected)
                {
                    instance.OnConnectFailedOnNotAuthorized();
                }
            }
            catch (Exception e)
            {
                _logger.Warning(e.GetFullMessage(true));
            }
        }

        public async Task<AgentState> GetAgentState(AgentId agentId, CancellationToken cancellationToken)
        {
            // Reads the agent-level record by passing a null instance id. GetAgentInstanceState
            // reads the per-instance record instead.
            return (await _agentsStateRepository.GetAsync(agentId, null, cancellationToken)).State;
        }

        private async Task<AgentState> GetAgentInstanceState(AgentId agentId, AgentInstanceId instanceId, CancellationToken cancellationToken)
        {
            return (await _agentsStateRepository.GetAsync(agentId, instanceId, cancellationToken)).State;
        }

        /// <summary>
        /// Returns false both when the agent id is unknown and when its list holds no matching
        /// instance. The out value starts as null, so it stays null in either case.
        /// </summary>
        private bool TryGetAgentInstance(AgentId agentId, AgentInstanceId agentInstanceId, [NotNullWhen(true)] out IRemoteAgent? agentInstance)
        {
            agentInstance = null;

            if (TryGetAgentInstances(agentId, out var existingAgents))
            {
                TryGetAgentInstance(existingAgents, agentInstanceId, out agentInstance);
            }

            return agentInstance is not null;
        }

        private bool TryGetAgentInstance(ICollection<IRemoteAgent> agents, AgentInstanceId agentInstanceId, [NotNullWhen(true)] out IRemoteAgent? agentInstance)
        {
            // Takes the first instance with an equal InstanceId. If a list held duplicates, the
            // later ones would never be returned.
            agentInstance = agents.FirstOrDefault(instance => instance.InstanceId.Equals(agentInstanceId));

            return agentInstance is not null;
        }

        private bool TryGetAgentInstances(AgentId agentId, [NotNullWhen(true)] out List<IRemoteAgent>? agents)
        {
            return _agents.TryGetValue(agentId, out agents);
        }

        private async Task RegisterAgentProductsIfNeeded(AgentConnectionRegistrationInfo info, CancellationToken cancellationToken)
        {
            // Products are registered only when the monitored products report IsOnPrimaryVbr. In
            // every other case this method does nothing.
            if (!info.MonitoredProductsInfo.IsOnPrimaryVbr())
            {
                return;
            }

            await _agentProductsManager.RegisterAgentProducts(
                info.AgentId,
                info.AgentInfo.HostName,
                info.MonitoredProductsInfo,
                cancellationToken);
        }

        /// <summary>
        /// Builds a product id list from whichever of the Vbr and Enterprise Manager products are
        /// installed, then asks the products manager which agents own those ids. Exactly one id
        /// must come back: none throws a plain Exception, and two or more, for example one owner
        /// for each product id, throws NotSupportedException.
        /// </summary>
        private async Task<AgentId> GetSecondaryAgentId(MonitoredProductsInfo products, CancellationToken cancellationToken)
        {
            var productIds = new List<string>();

            if (products.IsVbrInstalled(out var vbrId))
                productIds.Add(vbrId);

            if (products.IsEnterpriseManagerInstalled(out var emId))
                productIds.Add(emId);

            var ids = await _agentProductsManager.GetProductAgents(productIds.ToArray(), cancellationToken);
            
            if (ids.Count == 0)
            {
                throw new Exception("Failed to perform the operation. The Cyleno Analytics service installed on the backup cluster primary node was not registered.");
            }
            if (ids.Count > 1)
            {
                throw new NotSupportedException("Failed to perform the operation. The Cyleno Analytics service installed on the backup cluster primary node was already registered.");
            }
            return ids.Single();
        }
    }
}
