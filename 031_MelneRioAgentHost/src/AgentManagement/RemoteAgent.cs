/*
 * Tracks one remote agent's lifecycle on the host with a Stateless state machine whose states map
 * to a public AgentStatus. The public notification methods each fire one trigger, and state entry
 * actions push the matching AgentStatus through SetExternalStatus, which reports real changes to
 * the callback given at construction. Remote calls go through a disposable proxy that the host
 * server supplies for the agent's peer id. GetAgentStatusInfo merges the remote info cached in
 * _updatedAgentInfo with the agent definition and, for failed installs or updates, the error of
 * the latest matching task.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Logging;
using Stateless;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Network;
using MelneRio.Enums;

namespace MelneRio.Agent.Host.AgentManagement;

internal class RemoteAgent : IRemoteAgent
{
    /// <summary>
    /// Internal lifecycle states; each has an entry action that sets the AgentStatus of the same
    /// name, and those configured as substates of Inaccessible also accept Inaccessible's triggers.
    /// </summary>
    public enum State
    {
        Inaccessible,
        Connected,
        AuthorizationFailed,
        Installing,
        Removing,
        InstallationFailed,
        Restarting,
        Updating,
        UpdateFailed
    }

    private enum Events
    {
        Connected,
        Disconnected,
        ConnectFailedOnNotAuthorized,
        OnRestart,
        Install,
        Uninstall,
        InstallFailed,
        Update,
        UpdateFailed,
    }

    private readonly StateMachine<State, Events> _stateMachine;
    /// <summary>
    /// Last status info received from the agent, through OnConnect or a successful remote query;
    /// null until then, so HostName and the reported fields fall back to the definition or
    /// defaults.
    /// </summary>
    private AgentStatusInfo? _updatedAgentInfo;

    private readonly IAgentTaskManager _agentTaskManager;
    private readonly ILogger<RemoteAgent> _logger;
    private bool _connected;
    private readonly IOneAgentHostServer _hostServer;
    private readonly Action<IRemoteAgent.RemoteAgentStatusChanged> _onStatusChangedFunc;
    private readonly NetworkPierId _peerId;

    internal RemoteAgent(
        AgentDefinition agentDefinition,
        IAgentTaskManager agentTaskManager,
        ILogger<RemoteAgent> logger,
        IOneAgentHostServer hostServer,
        Action<IRemoteAgent.RemoteAgentStatusChanged> onStatusChangedFunc
    )
    {
        AgentDefinition = agentDefinition;
        _agentTaskManager = agentTaskManager;
        _logger = logger;
        _hostServer = hostServer;
        _onStatusChangedFunc = onStatusChangedFunc;

        // Stateless does not run the initial state's entry action on construction, so Status keeps
        // its default value until the first transition enters a state.
        _stateMachine = MakeStateMachine();
        _peerId = agentDefinition.PeerId;
    }

    public string HostName => _updatedAgentInfo?.HostName ?? "";

    public AgentStatus Status { get; private set; }

    public AgentDefinition AgentDefinition { get; private set; }

    public AgentId AgentId => AgentDefinition.AgentId;

    public AgentInstanceId InstanceId => AgentDefinition.InstanceId;

    public void OnConnect(AgentStatusInfo? agentStatus)
    {
        _logger.Info($"Agent connected event. Agent[{AgentId}] on \"{agentStatus?.HostName ?? HostName}\"");
        _connected = true;
        // Cached before firing so the transition logs and the status-changed callback already see
        // the new host name; a null argument keeps the previous info.
        if (agentStatus != null) _updatedAgentInfo = agentStatus;
        _stateMachine.Fire(Events.Connected);
    }

    public void OnDisconnect()
    {
        _logger.Info($"Agent disconnected event. Agent[{AgentId}] on \"{HostName}\"");
        _connected = false;
        // Only Connected permits Disconnected; in any other state the trigger is logged as ignored
        // and the state stays.
        _stateMachine.Fire(Events.Disconnected);
    }

    public void OnConnectFailedOnNotAuthorized()
    {
        _stateMachine.Fire(Events.ConnectFailedOnNotAuthorized);
    }

    public void OnRestart()
    {
        // Permitted only from Connected; elsewhere it is ignored.
        _stateMachine.Fire(Events.OnRestart);
    }

    public void StartInstall()
    {
        _stateMachine.Fire(Events.Install);
    }

    public void StartUninstall()
    {
        _stateMachine.Fire(Events.Uninstall);
    }

    public void InstallFailed()
    {
        _stateMachine.Fire(Events.InstallFailed);
    }

    public void StartUpdate()
    {
        _stateMachine.Fire(Events.Update);
    }

    public void UpdateFailed()
    {
        _stateMachine.Fire(Events.UpdateFailed);
    }

    private StateMachine<State, Events> MakeStateMachine()
    {
        // Queued mode makes a trigger fired from inside an entry action or callback wait until the
        // current transition finishes instead of nesting inside it.
        var stateMachine = new StateMachine<State, Events>(State.Inaccessible, FiringMode.Queued);

        stateMachine.OnTransitioned(tr =>
        {
            _logger.LogInformation($"AgentState changing from '{tr.Source}' to '{tr.Destination}' by trigger '{tr.Trigger}'. " +
                                   $"Agent[{AgentId}] from \"{_updatedAgentInfo?.HostName}\". ");
        });
        // Registering this handler replaces Stateless's default of throwing on an unpermitted
        // trigger, so firing such a trigger only logs and leaves the state unchanged.
        stateMachine.OnUnhandledTrigger((state, trigger) =>
        {
            _logger.LogInformation($"AgentState ignoring trigger '{trigger}' while in state '{state}'" +
                                   $"Agent[{AgentId}] from \"{_updatedAgentInfo?.HostName}\"");
        });
        stateMachine.OnTransitionCompleted(tr =>
        {
            _logger.LogInformation($"AgentState changed from '{tr.Source}' to '{tr.Destination}' by trigger '{tr.Trigger}'. " +
                                   $"Agent[{AgentId}] from \"{_updatedAgentInfo?.HostName}\"");
        });

        stateMachine.Configure(State.Inaccessible)
            .OnEntry(() => { SetExternalStatus(AgentStatus.Inaccessible); }, null!)
            .Permit(Events.Connected, State.Connected)
            .Permit(Events.ConnectFailedOnNotAuthorized, State.AuthorizationFailed)
            .Permit(Events.Install, State.Installing)
            .Permit(Events.Uninstall, State.Removing)
            .Permit(Events.Update, State.Updating);

        stateMachine.Configure(State.Connected)
            .OnEntry(() => { SetExternalStatus(AgentStatus.Connected); }, null!)
            .Permit(Events.Disconnected, State.Inaccessible)
            .Permit(Events.OnRestart, State.Restarting)
            .Permit(Events.Install, State.Installing)
            .Permit(Events.Uninstall, State.Removing)
            .Permit(Events.Update, State.Updating);

        // As a substate it inherits Inaccessible's permits, so Connected, Install, Uninstall and
        // Update leave it. Entering it from a state outside Inaccessible, e.g. Installing, first
        // runs Inaccessible's entry action, so the callback sees Installing->Inaccessible and then
        // Inaccessible->AuthorizationFailed.
        stateMachine.Configure(State.AuthorizationFailed)
            .SubstateOf(State.Inaccessible)
            .OnEntry(() => { SetExternalStatus(AgentStatus.AuthorizationFailed); }, null!);

        // Installing is not under Inaccessible: it ignores Disconnected and further Install,
        // Uninstall or Update triggers, and leaves only on connect, authorization failure or
        // InstallFailed.
        stateMachine.Configure(State.Installing)
            .OnEntry(() => { SetExternalStatus(AgentStatus.Installing); }, null!)
            .Permit(Events.Connected, State.Connected)
            .Permit(Events.ConnectFailedOnNotAuthorized, State.AuthorizationFailed)
            .Permit(Events.InstallFailed, State.InstallationFailed);

        stateMachine.Configure(State.InstallationFailed)
            .SubstateOf(State.Inaccessible)
            .OnEntry(() => { SetExternalStatus(AgentStatus.InstallationFailed); }, null!);

        // Entry actions run in registration order, so the Removing status is published before
        // StartReconnect asks the agent to reconnect; StartReconnect logs its own failures, so an
        // unreachable agent does not abort the transition.
        stateMachine.Configure(State.Removing)
            .SubstateOf(State.Inaccessible)
            .OnEntry(() => { SetExternalStatus(AgentStatus.Removing); }, null!)
            .OnEntry(StartReconnect);

        stateMachine.Configure(State.Restarting)
            .SubstateOf(State.Inaccessible)
            .OnEntry(() => { SetExternalStatus(AgentStatus.Restarting); }, null!);

        // Like Installing, it ignores Disconnected and leaves only on connect, authorization
        // failure or UpdateFailed.
        stateMachine.Configure(State.Updating)
            .OnEntry(() => { SetExternalStatus(AgentStatus.Updating); }, null!)
            .Permit(Events.Connected, State.Connected)
            .Permit(Events.ConnectFailedOnNotAuthorized, State.AuthorizationFailed)
            .Permit(Events.UpdateFailed, State.UpdateFailed);

        stateMachine.Configure(State.UpdateFailed)
            .SubstateOf(State.Inaccessible)
            .OnEntry(() => { SetExternalStatus(AgentStatus.UpdateFailed); }, null!);

        return stateMachine;
    }

    private void SetExternalStatus(AgentStatus newStatus)
    {
        // Re-entering a state with the same status, such as AuthorizationFailed reached again
        // through the inherited permit, produces no log line and no callback.
        if (Status == newStatus) return;

        var oldStatus = Status;
        Status = newStatus;

        _logger.LogInformation($"Agent status changed '{oldStatus}'->'{newStatus}'. " +
                               $"Agent[{AgentId}] from \"{_updatedAgentInfo?.HostName}\"");

        _onStatusChangedFunc?.Invoke(new IRemoteAgent.RemoteAgentStatusChanged(this, newStatus, oldStatus));
    }

    public AgentStatusInfo GetAgentStatusInfo()
    {
        AgentTaskDto? latestTask = null;
        try
        {
            // A proxy is used only if obtaining it did not throw; the remote query itself can
            // still throw and is caught below.
            if (TryGetAgentContract(out var agentContractHolder))
            {
                using (agentContractHolder)
                {
                    _updatedAgentInfo = agentContractHolder.Contract.GetAgentStatusInfo();
                }
            }
            else
            {
                // Without a proxy, a failed install or update is explained by the error of the
                // latest Deploy or Update task, which then takes precedence over the cached
                // StatusInfo when the result is built.
                if (Status == AgentStatus.InstallationFailed)
                    latestTask = _agentTaskManager.FindLatest(AgentId, EAgentTaskType.Deploy);
                else if (Status == AgentStatus.UpdateFailed)
                    latestTask = _agentTaskManager.FindLatest(AgentId, EAgentTaskType.Update);
            }
        }
        catch (Exception ex)
        {
            // The failure is logged and the result is still built from whatever info is cached.
            _logger.LogWarning("Unable to update agent info: {ErrorMessage}", ex.GetFullMessage());
        }

        // Each field prefers fresh remote info, then the definition, then a fixed default; e.g.
        // with no remote info ever received and no HostName in the definition, HostName is empty,
        // AgentType is Hyperv and AgentWorkMode is Normal.
        var res = new AgentStatusInfo()
        {
            AgentId = AgentId,
            InstanceId = AgentDefinition.InstanceId,
            HostName = _updatedAgentInfo?.HostName ?? AgentDefinition.HostName ?? "",
            AgentType = _updatedAgentInfo?.AgentType ?? AgentType.Hyperv,
            ComputerUid = AgentDefinition?.ComputerUid,
            Version = _updatedAgentInfo?.Version,
            Status = Status,
            AgentWorkMode = _updatedAgentInfo?.AgentWorkMode ?? AgentWorkMode.Normal,
            StatusInfo = latestTask?.Error ?? _updatedAgentInfo?.StatusInfo,
            LogAnalyzerVersion = _updatedAgentInfo?.LogAnalyzerVersion
        };

        return res;
    }

    public void StartReconnect()
    {
        // Scopes this call's log entries to the agent id; both the scope and the proxy holder are
        // disposed when the method returns.
        using var _ = _logger.Operation(AgentId.ToString());
        try
        {
            using var contractHolder = GetAgentContract();
            contractHolder.Contract.StartReconnect();
        }
        catch (Exception ex)
        {
            // Errors are logged rather than thrown, which keeps the Removing entry action from
            // failing its transition.
            _logger.LogWarning("Unable to call StartReconnect: " + ex.GetFullMessage());
        }
    }

    public void ChangeAgentWorkMode(AgentWorkMode agentWorkMode)
    {
        using var _ = _logger.Operation(AgentId.ToString());
        try
        {
            using var contractHolder = GetAgentContract();
            contractHolder.Contract.ChangeWorkMode(agentWorkMode);
        }
        catch (Exception ex)
        {
            // Failures, including an unavailable proxy, are only logged, so callers get no
            // indication that the mode did not change.
            _logger.LogWarning("Unable to call ChangeWorkMode: " + ex.GetFullMessage());
        }
    }

    public override string ToString()
    {
        // Summary for logs: definition data, current status, whether remote info was ever cached
        // and the last connect or disconnect notification.
        return $"Agent [{AgentId}] from \"{AgentDefinition.HostName}\"" +
               $", ComputerUid:\"{AgentDefinition.ComputerUid}\", Status:{Status}, {(_updatedAgentInfo is null ? "no remote info" : "remote info updated")}, {(_connected ? "connected" : "not connected")}";
    }

    private VcfDisposableContractHolder<IAgentContract> GetAgentContract()
    {
        // Every caller disposes the returned holder with using, releasing the proxy after one
        // call.
        return _hostServer.GetDisposableProxyFor<IAgentContract>(_peerId);
    }

    /// <summary>
    /// Turns any exception from obtaining the proxy into false with a null holder, letting
    /// GetAgentStatusInfo fall back to cached data.
    /// </summary>
    private bool TryGetAgentContract([MaybeNullWhen(false)] out VcfDisposableContractHolder<IAgentContract> contract)
    {
        try
        {
            contract = GetAgentContract();
        }
        catch (Exception)
        {
            contract = null;
        }
        return contract is not null;
    }

}
