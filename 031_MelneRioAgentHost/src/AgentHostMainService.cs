/*
 * Coordinates the agent host lifecycle: on start it clears temporary package files, wires
 * agent-manager, heartbeat and handshake events to handlers, optionally syncs packages with the
 * master agent, then starts the server followed by the package distributor. Stop unsubscribes the
 * same handlers and shuts the two services down in reverse order. The handlers keep the status
 * repository, heartbeat service and agent manager in step: registration feeds agent info into the
 * status repository, status changes flow to the heartbeat service, and heartbeat verdicts flow
 * back to the agent manager. Uploaded packages go through the repository and are then pushed to
 * all agents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Host.AgentManagement;
using MelneRio.Agent.Host.AgentManagement.Heartbeats;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Enums;

namespace MelneRio.Agent.Host;

public class AgentHostMainService : IAgentHostMainService
{
    private readonly IOneAgentHostServer _oneAgentHostServer;
    private readonly IRemoteAgentManager _remoteAgentManager;

    private readonly IAgentHostPackagesRepository _hostPackagesRepository;
    private readonly IAgentPackagesDistributor _agentPackagesDistributor;
    private readonly IAgentStatusRepository _agentStatusRepository;
    private readonly IAgentHeartbeatReceivingService _agentHeartbeatReceivingService;
    /// <summary>
    /// Read through CurrentValue at each use, so a reloaded config changes sync behaviour without a
    /// restart.
    /// </summary>
    private readonly IOptionsMonitor<OneAgentHostConfig> _hostConfig;
    private readonly ILogger<AgentHostMainService> _logger;

    public AgentHostMainService(IOneAgentHostServer oneAgentHostServer, 
        IRemoteAgentManager remoteAgentManager,
        IAgentHostPackagesRepository hostPackagesRepository,
        IAgentPackagesDistributor agentPackagesDistributor,
        IAgentStatusRepository agentStatusRepository,
        IAgentHeartbeatReceivingService agentHeartbeatReceivingService,
        IOptionsMonitor<OneAgentHostConfig> hostConfig,
        ILogger<AgentHostMainService> logger)
    {
        _oneAgentHostServer = oneAgentHostServer;
        _remoteAgentManager = remoteAgentManager;
        _hostPackagesRepository = hostPackagesRepository;
        _agentPackagesDistributor = agentPackagesDistributor;
        _agentStatusRepository = agentStatusRepository;
        _agentHeartbeatReceivingService = agentHeartbeatReceivingService;
        _hostConfig = hostConfig;
        _logger = logger;
    }

    public bool IsRunning => _oneAgentHostServer.IsRunning;

    public async Task StartAsync(CancellationToken cancel)
    {
        using var logOp = _logger.Operation();

        // Done first, before the sync and the server can touch the repository.
        await _hostPackagesRepository.TryClearTmpFilesAsync();

        // Handlers are attached before the server starts, so events for agents that connect right
        // after startup are not missed.
        _remoteAgentManager.AgentBeforeRegisteredEvent += OnAgentBeforeRegisteredEvent;
        _remoteAgentManager.AgentRegisteredEvent += OnAgentRegisteringEvent;
        _remoteAgentManager.AgentStatusChangedEvent += OnAgentStatusChangedEvent;
        _remoteAgentManager.AgentRemovedEvent += OnAgentRemovedEvent;

        _agentHeartbeatReceivingService.AgentOwnStatusChangedEvent += OnAgentHeartbeatStatusChangedEvent;
        _oneAgentHostServer.OnHandHandshakeError += OnHandHandshakeErrorEvent;
        
        // The sync is awaited, so the server accepts no agents until it finishes.
        if (_hostConfig.CurrentValue.PackagesRepository.SyncWithAgentRepository)
        {
            _logger.Information("Synchronizing host packets with master agent packets on start");
            await _hostPackagesRepository.TrySyncPackagesWithMasterAgentAsync(cancel);
        }

        await _oneAgentHostServer.StartAsync(cancel);
        await _agentPackagesDistributor.StartAsync(cancel);
    }

    public async Task StopAsync(CancellationToken cancel)
    {
        using var logOp = _logger.Operation();

        _remoteAgentManager.AgentBeforeRegisteredEvent -= OnAgentBeforeRegisteredEvent;
        _remoteAgentManager.AgentRegisteredEvent -= OnAgentRegisteringEvent;
        _remoteAgentManager.AgentStatusChangedEvent -= OnAgentStatusChangedEvent;
        _remoteAgentManager.AgentRemovedEvent -= OnAgentRemovedEvent;

        _agentHeartbeatReceivingService.AgentOwnStatusChangedEvent -= OnAgentHeartbeatStatusChangedEvent;
        _oneAgentHostServer.OnHandHandshakeError -= OnHandHandshakeErrorEvent;

        // Stopped in reverse of start order, distributor before server.
        await _agentPackagesDistributor.StopAsync(cancel);
        await _oneAgentHostServer.StopAsync(cancel);
    }

    public async Task<HostPackageInfo> UpgradePackageAsync(Stream stream, CancellationToken cancel)
    {
        using var logOp = _logger.Operation();
        try
        {
            // The repository stores the package first, and distribution to every agent starts for
            // the package's type only after that succeeds, so a failed upload pushes nothing.
            var pkg = await _hostPackagesRepository.UpgradePackageAsync(stream, false, cancel);
            _agentPackagesDistributor.StartUpgradePackageOnAllAgents(pkg.Type);
            var res = new HostPackageInfo
            {
                Type = pkg.Type,
                Version = pkg.Version,
                VersionDate = pkg.Date
            };
            logOp.SetSuccessResult($"{res}");
            return res;
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
            // The filter excludes cancellation, which propagates without a warning; other failures
            // are logged as warnings and rethrown unchanged.
            logOp.SetWarningResult(e.GetFullMessage());
            throw;
        }
    }

    #region Events

    private void OnAgentBeforeRegisteredEvent(AgentConnectionRegistrationInfo reg)
    {
        // Stores the agent's own info and its monitored-products info as one list of status
        // entries, keyed by agent and instance id.
        List<AgentHeartbeatInfo.AbstractStatusInfo> propertyList = new() { reg.AgentInfo, reg.MonitoredProductsInfo };
        _agentStatusRepository.UpdateAgentInfo(reg.AgentId, reg.InstanceId, propertyList, false);
    }

    private void OnAgentRegisteringEvent(AgentConnectionRegistrationInfo reg)
    {
        if (reg.AgentId == OneAgentInterfaceConstants.MasterAgentId && _hostConfig.CurrentValue.PackagesRepository.SyncWithAgentRepository)
        {
            _logger.Information("Master agent registered. Synchronizing host packets with master agent packets");
            // The sync runs in the background on the thread pool, so the registration event is not
            // blocked; faults are only logged and the sync cannot be cancelled.
            Task.Run(() => _hostPackagesRepository.TrySyncPackagesWithMasterAgentAsync(CancellationToken.None)).LogFault(_logger).Forget();
        }

        // Each registering agent, master or not, then gets a per-agent package upgrade started.
        _agentPackagesDistributor.StartUpgradePackageOnAgent(reg.AgentId, null);
    }

    private void OnAgentStatusChangedEvent(IRemoteAgent.RemoteAgentStatusChanged arg)
    {
        _agentStatusRepository.UpdateHostAgentStatus(arg.Agent.AgentId, arg.Agent.InstanceId, arg.NewStatus);

        // Only a transition into Disconnected notifies the heartbeat service; a repeated
        // Disconnected status is recorded but not forwarded.
        if (arg.NewStatus == AgentStatus.Disconnected && arg.PrevStatus != AgentStatus.Disconnected)
        {
            _agentHeartbeatReceivingService.SetAgentDisconnected(arg.Agent.AgentId, arg.Agent.InstanceId);
        }
    }

    private void OnAgentRemovedEvent(IRemoteAgent remoteAgent)
    {
        _agentStatusRepository.RemoveAgent(remoteAgent.AgentId, remoteAgent.InstanceId);
    }

    private void OnAgentHeartbeatStatusChangedEvent(AgentId agentId, AgentInstanceId agentInstanceId, IAgentHeartbeatReceivingService.AliveStatusEnum status)
    {
        // Connected and Inaccessible map to the manager's connected and disconnected states; any
        // other alive status is ignored.
        if (status == IAgentHeartbeatReceivingService.AliveStatusEnum.Connected)
        {
            _remoteAgentManager.SetAgentConnectedSafe(agentId, agentInstanceId);
        }
        else if (status == IAgentHeartbeatReceivingService.AliveStatusEnum.Inaccessible)
        {
            _remoteAgentManager.SetAgentDisconnectedSafe(agentId, agentInstanceId);
        }
    }

    private void OnHandHandshakeErrorEvent(IOneAgentHostServer.HandHandshakeErrorArgs arg)
    {
        // A missing instance id becomes the default AgentInstanceId value.
        _remoteAgentManager.SetAgentHandshakeErrorSafe(arg.AgentId, arg.InstanceId.GetValueOrDefault());
    }

    #endregion
}
