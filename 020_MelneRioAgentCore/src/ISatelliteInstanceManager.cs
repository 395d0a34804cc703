/*
 * Contract for managing one satellite instance. It exposes type, files, ids, config options and
 * status. It also covers start, stop and clean up, file info replacement, connect and disconnect
 * notifications from the agent link, a status snapshot, work mode changes and typed proxy lookup.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Interface.Models;
using MelneRio.Enums;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Core;

public interface ISatelliteInstanceManager
{
    SatelliteStatus Status { get; }
    SatelliteType Type { get; }
    SatelliteFilesInfo ServiceInfo { get; }
    SatelliteId SatelliteId { get; }
    ProcessId? ProcessId { get; }
    SatelliteConfigOptions SatelliteConfigOptions { get; }

    /// <summary>
    /// The sender and a new/old status tuple are passed, so one handler can serve several managers.
    /// </summary>
    event Action<ISatelliteInstanceManager, (SatelliteStatus NewStatus, SatelliteStatus OldStatus)> StatusChangedEvent;

    void Start();
    void Stop();
    void CleanUp();

    void SetSatelliteInfo(SatelliteFilesInfo newInfo);

    void OnConnectedToAgent(SatelliteConnectionRegistrationInfo registrationInfo, ChannelEndPoint endPoint);
    void OnDisconnect();
    public Task<SatelliteStatusInfo> GetStatusInfoSafeAsync(CancellationToken cancel);

    void ChangeAgentWorkMode(AgentWorkMode agentWorkMode);
    T? TryGetProxyFor<T>() where T : class;
}
