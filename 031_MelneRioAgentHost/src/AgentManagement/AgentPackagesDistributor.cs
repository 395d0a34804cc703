/*
 * Keeps remote agents' packages in step with the packages held on this host. Agent ids go into a
 * parallel processor, which runs CheckPackageForUpgrade for each one: on start for every primary
 * agent, whenever an agent reports Connected, and on explicit requests. Each check asks the agent
 * for its package versions and streams each newer local package to it. A null satellite type means
 * every configured sync type, and a given type means only that one. StopAsync stops the processor
 * and Dispose releases it.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Host.Database;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using static MelneRio.Agent.Interface.Models.AgentPackageVersionsResponse;
using System.Net.Sockets;
using Microsoft.Extensions.Options;
using System.IO;
using System.Threading;
using Cyleno.SPP.Communication;
using MelneRio.Agent.Configuration.Utils;

namespace MelneRio.Agent.Host.AgentManagement;

public partial class AgentPackagesDistributor : IAgentPackagesDistributor, IDisposable
{
    private readonly TaskParallelProcessor<AgentId, SatelliteType?> _processor;
    /// <summary>
    /// Built once in the constructor from SyncPackageTypes with blank entries dropped, so later
    /// config changes do not alter it.
    /// </summary>
    private readonly HashSet<SatelliteType> _configuredTypesToSync;
    private readonly IAgentStatusRepository _agentStatusRepository;
    private readonly IAgentHostPackagesRepository _hostPackagesRepository;
    private readonly IOneAgentHostServer _oneAgentHostServer;
    private readonly IOptionsMonitor<OneAgentHostConfig> _config;
    private readonly ILogger<AgentPackagesDistributor> _logger;
    public AgentPackagesDistributor(IAgentStatusRepository agentStatusRepository,
        IAgentHostPackagesRepository hostPackagesRepository,
        IOneAgentHostServer oneAgentHostServer,
        IOptionsMonitor<OneAgentHostConfig> config,
        ILogger<AgentPackagesDistributor> logger)
    {
        _agentStatusRepository = agentStatusRepository;
        _hostPackagesRepository = hostPackagesRepository;
        _oneAgentHostServer = oneAgentHostServer;
        _config = config;
        _logger = logger;

        // The parallelism limit is read once here, while DowngradeRemotePackages is read from
        // CurrentValue on each upgrade.
        _processor = new(
            config.CurrentValue.PackagesRepository.MaxParallelPackageUpgrades,
            CheckPackageForUpgrade);

        agentStatusRepository.AgentStatusChangedEvent += (
                AgentId agentId, AgentStatusChange c) =>
        {
            // A newly connected agent is queued with null, which syncs every configured type.
            if (c.NewStatus is Enums.AgentStatus.Connected)
                _processor.EnqueueOrUpdate(agentId, null, static (t) => null);
        };

        _configuredTypesToSync = config.CurrentValue.PackagesRepository.SyncPackageTypes
            .Where(static s => s.NotEmpty())
            .Select(static s => new SatelliteType(s))
            .ToHashSet();
    }

    public async Task StartAsync(CancellationToken cancel)
    {
        using var _ = _logger.Operation();

        // Passing null queues every primary agent for a full sync of all configured types.
        StartUpgradePackageOnAllAgents(null);
    }

    public async Task StopAsync(CancellationToken cancel)
    {
        using var _ = _logger.Operation();

        _processor.Stop();
    }

    public void StartUpgradePackageOnAllAgents(
        SatelliteType? satelliteType)
    {
        using var _ = _logger.Operation($"Satellite:{satelliteType}");
        foreach (var s in _agentStatusRepository.GetAllPrimaryAgentsInfo())
        {
            // The update callback returns satelliteType, so a repeated request for an agent
            // carries the latest requested type.
            _processor.EnqueueOrUpdate(s.AgentInfo.AgentId, satelliteType,
                (_) => satelliteType);
        }
    }

    public void StartUpgradePackageOnAgent(AgentId agentId,
        SatelliteType? satelliteType)
    {
        using var _ = _logger.Operation($"Agent:{agentId} Satellite:{satelliteType}");
        _processor.EnqueueOrUpdate(agentId, satelliteType, (_) => satelliteType);
    }

    /// <summary>
    /// Runs per agent under the processor. A socket failure is logged and a cancellation is
    /// silently dropped, and in both cases the agent is skipped until it is queued again.
    /// </summary>
    private async Task CheckPackageForUpgrade(AgentId agentId,
        SatelliteType? queueSatelliteType, CancellationToken cancel)
    {
        using var _ = _logger.Operation();

        var agentContract = await _oneAgentHostServer.GetRemoteContractAsync<IAgentContract>(new NetworkPierId(agentId), cancel);
        AgentPackageVersionsResponse agentResponse;
        try
        {
            agentResponse = agentContract.GetPackageVersions();
        }
        catch (SocketException ex)
        {
            _logger.LogWarning(ex, $"Exception on GetPackageVersions {agentId}");
            return;
        }
        catch (OperationCanceledException)
        {
            return;
        }

        // The agents of this version all manage their packages (their answer carries no capabilities): they sync
        // either the one requested type or every configured type.
        var satelliteTypesToSync = queueSatelliteType is null ? _configuredTypesToSync : [queueSatelliteType.Value];
        // Read lazily and only once, so no repository read happens when there is nothing to sync.
        Dictionary<SatelliteType, PackageFileInfo>? localPackages = null;
        foreach (var satelliteType in satelliteTypesToSync)
        {
            localPackages ??= _hostPackagesRepository.GetPackagesInfo();
            var package = localPackages.GetValueOrDefault(satelliteType);
            // Types that have no local package file are skipped.
            if (package is null)
                continue;
            // ShouldUpgradePackage yields the agent's current version entry and whether this
            // package should replace it.
            var (oldPackage, shouldUpgrade) = ShouldUpgradePackage(
                agentId, agentResponse.Packages, package);
            if (!shouldUpgrade)
                continue;
            if (!await TryUpgradeRemotePackageAsync(agentContract, agentId, package,
                oldPackage, cancel))
            {
                // After a failed upgrade, the remaining types for this agent are not tried.
                return;
            }
        }
    }

    /// <summary>
    /// Returns false only when an exception is thrown. An upgrade that the agent answers with an
    /// Error is logged as a warning but still counts as true.
    /// </summary>
    private async Task<bool> TryUpgradeRemotePackageAsync(IAgentContract agentContract,
        AgentId agentId, PackageFileInfo package, PackageVersionInfo oldPackage,
        CancellationToken cancel)
    {
        using var logOp = _logger.Operation(
$"Agent {agentId} upgrade {package.Type} {oldPackage} to {package.Version}({package.Date})");
        try
        {
            await using RpcUserStream rpcStream = new();

            // The remote call starts before any bytes are written, so the agent reads the stream
            // while the file is copied into it.
            var upgradeTask = agentContract.UpgradePackageAsync(
                rpcStream, allowDowngrade: _config.CurrentValue.PackagesRepository.DowngradeRemotePackages,
                cancel);

            await using var srcStream = File.OpenRead(package.PackageFileName);
            await srcStream.CopyToAsync(rpcStream, cancel);
            // After the full file, an empty write is sent and the stream is closed before the
            // agent's result is awaited.
            await rpcStream.WriteAsync(ReadOnlyMemory<byte>.Empty, cancel);
            rpcStream.Close();

            var r = await upgradeTask.WaitAsync(cancel);

            if (r.Error is null)
                logOp.SetSuccessResult($"{r}");
            else
                logOp.SetWarningResult($"{r}");

            return true;
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            return false;
        }
    }

    public void Dispose()
    {
        _processor.Dispose();
    }
}
