/*
 * Runs the satellite processes that work alongside the agent. At startup it reinstalls packages
 * that need it and starts the host server that satellites connect back to. It then creates one
 * instance manager per validated satellite, keyed by agent id and type, and starts those that are
 * enabled and not excluded by the installed products. Package upgrades, stops and lookups all work
 * on that instance dictionary, while cleanup builds throwaway managers of its own. Connections are
 * tracked by channel id so that host disconnects reach the right manager, and instance status
 * changes are raised again as status and connect events.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Satellites.PackageManagement;
using MelneRio.Agent.Satellites.SatelliteServiceRunner;
using MelneRio.Enums;

namespace MelneRio.Agent.Satellites;

public class SatellitesRunnerManager : ISatellitesRunnerManager, IDisposable
{
    /// <summary>
    /// Static with a count of one, so StartAsync and UpgradePackage run one at a time across every
    /// instance of this class in the process. StopAsync and CleanUpAsync do not take it.
    /// </summary>
    private static readonly SemaphoreSlim GlobalLockSemaphore = new(1);
    
    /// <summary>
    /// Read again on every access. StartAsync and CleanUpAsync copy it to a local so that all
    /// satellites created in one pass share one config.
    /// </summary>
    private OneAgentConfig Config => _configProvider.GetAgentConfig();

    private readonly ISatellitesInstallManager _satellitesInstallManager;
    private readonly IOneAgentConfigProvider _configProvider;
    private readonly IHostApplicationLifetime _applicationLifetime;
    private readonly IProcessJobFactory _processJobFactory;
    private readonly ISatelliteHostServer _satelliteHostServer;
    private readonly IProductsMonitoringService _productsMonitor;
    private readonly IAgentPackagesRepository _agentPackagesRepository;
    private readonly ILogger<SatellitesRunnerManager> _logger;
    private readonly ILoggerFactory _loggerFactory;

    /// <summary>
    /// Guards the combined updates of _satellitesInfo and _satelliteInstances in StartAsync and
    /// UpgradePackage. Other readers rely only on the concurrent dictionaries.
    /// </summary>
    private readonly object _lock = new();
    /// <summary>
    /// Latest files info per satellite type, replaced each time the install manager returns
    /// validated or reinstalled satellites.
    /// </summary>
    private readonly ConcurrentDictionary<SatelliteType, SatelliteFilesInfo> _satellitesInfo = new();
    /// <summary>
    /// Holds only satellites not disabled in config; a manager whose Enable is false is created,
    /// logged and then dropped.
    /// </summary>
    private readonly ConcurrentDictionary<SatelliteId, ISatelliteInstanceManager> _satelliteInstances = new();
    /// <summary>
    /// Channel id to owning manager, filled by OnSatelliteConnected and emptied by
    /// OnHostClientDisconnected.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, ISatelliteInstanceManager> _connectionsFromSatellites = new();

    public SatellitesRunnerManager(ISatellitesInstallManager satellitesInstallManager,
        IOneAgentConfigProvider configProvider,
        IHostApplicationLifetime applicationLifetime,
        IProcessJobFactory processJobFactory,
        ISatelliteHostServer satelliteHostServer,
        AgentWorkModeManager agentWorkModeManager,
        IProductsMonitoringService productsMonitor,
        IAgentPackagesRepository agentPackagesRepository,
        ILogger<SatellitesRunnerManager> logger,
        ILoggerFactory loggerFactory)
    {
        _satellitesInstallManager = satellitesInstallManager;
        _configProvider = configProvider;
        _applicationLifetime = applicationLifetime;
        _processJobFactory = processJobFactory;
        _satelliteHostServer = satelliteHostServer;
        _productsMonitor = productsMonitor;
        _agentPackagesRepository = agentPackagesRepository;
        _logger = logger;
        _loggerFactory = loggerFactory;
        // Subscribed at construction, before StartAsync creates any instance. Until then both
        // handlers find nothing to act on.
        satelliteHostServer.OnClientDisconnected += OnHostClientDisconnected;
        agentWorkModeManager.WorkModeChanged += OnWorkModeChanged;
    }

    /// <summary>
    /// ConcurrentDictionary.Values and Keys return snapshots taken at the moment of access.
    /// </summary>
    public ICollection<ISatelliteInstanceManager> SatelliteManagers => _satelliteInstances.Values;

    public ICollection<SatelliteId> GetSatellitesIds => _satelliteInstances.Keys;

    public event Action<ISatelliteInstanceManager, (SatelliteStatus, SatelliteStatus)>? OnSatelliteStatusChangeEvent;

    public event Action<(ISatelliteInstanceManager, bool)>? OnSatelliteConnectChanged;

    public async Task CleanUpAsync(CancellationToken cancel)
    {
        // An empty type array means no filter, and true asks for pending package reinstalls before
        // cleanup.
        await CleanUpAsync(Array.Empty<SatelliteType>(), true, cancel);
    }

    public async Task CleanUpAsync(SatelliteType satelliteType, CancellationToken cancel)
    {
        // Cleans a single type and skips the reinstall step.
        await CleanUpAsync(new[] { satelliteType }, false, cancel);
    }

    public async Task StartAsync(CancellationToken cancel)
    {
        using var logOp = _logger.Operation();
        using var _ = await GlobalLockSemaphore.AsLock().AcquireAsync(cancel, _logger);

        await _agentPackagesRepository.TryClearTmpFilesAsync();

        // Reinstalls before validation so that GetAndValidateSatellitesToRunAsync sees the
        // installed files.
        var toInstallTypes = await _satellitesInstallManager.GetPackagesNeedToReinstallAsync(cancel);
        await _satellitesInstallManager.ReinstallPackagesAsync(toInstallTypes, cancel);

        var satellites = await _satellitesInstallManager.GetAndValidateSatellitesToRunAsync(cancel);

        // The server must be running before any manager is created, because each manager is given
        // its Port for the satellite to connect back.
        await _satelliteHostServer.StartAsync(cancel);

        var port = _satelliteHostServer.Port
                   ?? throw new InvalidOperationException("Target port is null");

        var config = Config;
        lock (_lock)
        {
            foreach (var satellite in satellites)
            {
                _satellitesInfo[satellite.Type] = satellite;

                var id = new SatelliteId(config.AgentId, satellite.Type);
                var inst = new SatelliteInstanceManager(port, id, satellite,
                    new OptionsWrapper<OneAgentConfig>(config),
                    _applicationLifetime, _processJobFactory, _loggerFactory);
                inst.StatusChangedEvent += OnSatelliteStatusChangedEvent;
                // Enable is compared with false, so an unset (null) value counts as enabled.
                // Enable null is stored and started; Enable false is only logged as disabled.
                _logger.Information($"Start satellite {satellite} {(inst.SatelliteConfigOptions.Enable == false ? " - disabled in config" : "")}");

                if (inst.SatelliteConfigOptions.Enable != false)
                {
                    _satelliteInstances[id] = inst;
                }
            }
        }

        var startTasks = new List<Task>();
        // Types in this list stay in the dictionary but are not started.
        var disabledSatellites = await GetDisabledSatellites(cancel);

        // Walks every stored instance, including any left from an earlier call whose type is
        // absent from this pass.
        foreach (var satelliteInst in _satelliteInstances.Values)
        {
            if (disabledSatellites.Contains(satelliteInst.Type))
            {
                continue;
            }

            // Each start runs on the thread pool; an exception is handed to the Catch handler,
            // which logs it with the satellite type.
            startTasks.Add(Task.Run(() =>
            {
                satelliteInst.Start();
            }, cancel).Catch(ex =>
            {
                _logger.LogError(ex, $"Failed to start satellite {satelliteInst.ServiceInfo.Type}");
            }, true));
        }

        await Task.WhenAll(startTasks);
    }

    public void OnSatelliteConnected(SatelliteConnectionRegistrationInfo info, SPP.Communication.ChannelEndPoint channel)
    {
        // Uses the throwing lookup, so a connection for a type with no stored instance throws
        // before the channel is recorded.
        var instance = GetSatelliteInstanceManager(info.SatelliteType);
        _connectionsFromSatellites[channel.ChannelId] = instance;
        instance.OnConnectedToAgent(info, channel);
    }

    private void OnHostClientDisconnected(SPP.Communication.ChannelEndPoint endPoint)
    {
        using var logOp = _logger.Operation($"{endPoint.RemoteEndpoint}[{endPoint.ChannelId}]");
        // TryRemove handles each channel's disconnect once. Channels never registered by
        // OnSatelliteConnected end the operation as a success with nothing done.
        if (!_connectionsFromSatellites.TryRemove(endPoint.ChannelId, out var manager))
        {
            logOp.SetSuccessResult("Connection not found");
            return;
        }

        // Listeners hear of the disconnect before the manager's own OnDisconnect runs.
        OnSatelliteConnectChanged?.Invoke((manager, false));
        manager.OnDisconnect();
        logOp.SetSuccessResult($"Satellite[{manager.ServiceInfo.Type}] Disconnected");
    }

    private void OnWorkModeChanged(object? sender, AgentWorkMode mode)
    {
        foreach (var manager in SatelliteManagers)
        {
            // Each satellite gets its own try, so one failure is logged and the rest still receive
            // the new mode.
            try
            {
                manager.ChangeAgentWorkMode(mode);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex,
                    $"Failed to change agent work mode for satellite {manager.SatelliteId}");
            }
        }
    }

    public async Task StopAsync(CancellationToken cancel)
    {
        using var logOp = _logger.Operation();
        // Null means all types. Satellites are stopped before the host server they are connected
        // to.
        await StopSatellites(null, cancel);

        await _satelliteHostServer.StopAsync(cancel);
    }

    public async Task UpgradePackage(Stream dataStream, bool allowDowngrade, CancellationToken cancel)
    {
        using var sLock =
            await GlobalLockSemaphore.AsLock().AcquireAsync(cancel, _logger);

        PackageFileInfo packageInfo;
        // The package is written to the repository while the log message is built, before the try
        // block. A failure there propagates without SetErrorResult.
        using var logOp = _logger.Operation(
            $"Satellite: {(packageInfo = await _agentPackagesRepository.UpgradePackageAsync(dataStream, allowDowngrade, cancel)).Type}");
        try
        {
            var toInstall = await _satellitesInstallManager.GetPackagesNeedToReinstallAsync(cancel);
            // If the uploaded type needs no reinstall, for example because the same version is
            // already installed, nothing is stopped or restarted.
            if (!toInstall.Contains(packageInfo.Type))
            {
                return;
            }

            // Narrows to the uploaded type only. With pending types [A, B] and a package for A,
            // only A is stopped and reinstalled, and B waits.
            var toInstallTypes = toInstall.Where(t => t == packageInfo.Type).ToList();
            // Returns the instances it actually stopped; these are the ones restarted at the end.
            var stopped = await StopSatellites(toInstallTypes, cancel);

            var satellites = await _satellitesInstallManager.ReinstallPackagesAsync(toInstallTypes, cancel);

            lock (_lock)
            {
                foreach (var satellite in satellites)
                {
                    _satellitesInfo[satellite.Type] = satellite;
                }

                // Existing instances of the reinstalled types pick up the new files info.
                foreach (var satelliteInst in _satelliteInstances.Values.Where(i =>
                             satellites.Any(s => s.Type == i.Type)))
                {
                    satelliteInst.SetSatelliteInfo(_satellitesInfo[satelliteInst.Type]);
                }

                // A type that had no instance, such as a newly installed satellite, gets a manager
                // here. It is added to the restart list so it starts with the others.
                foreach (var satellite in satellites)
                {
                    var id = new SatelliteId(Config.AgentId, satellite.Type);
                    if (!_satelliteInstances.ContainsKey(id))
                    {
                        var port = _satelliteHostServer.Port
                                   ?? throw new InvalidOperationException("Target port is null");
                        var inst = new SatelliteInstanceManager(port, id,
                            satellite,
                            new OptionsWrapper<OneAgentConfig>(Config),
                            _applicationLifetime, _processJobFactory, _loggerFactory);
                        inst.StatusChangedEvent += OnSatelliteStatusChangedEvent;
                        _logger.Information($"Start satellite {satellite} {(inst.SatelliteConfigOptions.Enable == false ? " - disabled in config" : "")}");
                        if (inst.SatelliteConfigOptions.Enable != false)
                        {
                            _satelliteInstances[id] = inst;
                            stopped.Add(inst);
                        }
                    }
                }
            }

            // StartSatellites checks the config Enable flag and the product-based disabled list
            // again before starting each one.
            await StartSatellites(stopped, cancel);
        }
        catch (Exception ex)
        {
            // Failures after the upgrade are recorded on the log operation and rethrown to the
            // caller.
            logOp.SetErrorResult(ex);
            throw;
        }
    }

    public ISatelliteInstanceManager GetSatelliteInstanceManager(SatelliteType satelliteType)
    {
        using var logOp = _logger.Operation($"Satellite \"{satelliteType}\"");
        try
        {
            var id = new SatelliteId(Config.AgentId, satelliteType);
            // An unknown type throws, and the catch records it on the operation before rethrowing.
            return !_satelliteInstances.TryGetValue(id, out var instance)
                ? throw new InvalidOperationException($"Satellite \"{satelliteType}\" not found")
                : instance;
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            throw;
        }
    }

    public ISatelliteInstanceManager? TryGetSatelliteInstanceManager(SatelliteType satelliteType)
    {
        // Non-throwing variant for callers that treat a missing satellite as normal.
        var id = new SatelliteId(Config.AgentId, satelliteType);
        return _satelliteInstances.TryGetValue(id, out var instance) ? instance : null;
    }

    public ISatelliteInstanceManager GetSatelliteInstanceManager(SatelliteId satelliteId)
    {
        // Looks up by a full id, which may carry another agent id, and does not log.
        return !_satelliteInstances.TryGetValue(satelliteId, out var instance)
            ? throw new InvalidOperationException($"Satellite \"{satelliteId}\" not found")
            : instance;
    }

    public void Dispose()
    {
    }

    #region Private Helpers

    /// <summary>
    /// A null list means every type. Only satellites that are Active or InstallingDependencies are
    /// stopped; others are left alone and not returned.
    /// </summary>
    private async Task<List<ISatelliteInstanceManager>> StopSatellites(List<SatelliteType>? satelliteTypes,
        CancellationToken cancel)
    {
        using var logOp = _logger.Operation("Types:" + string.Join(", ", satelliteTypes ?? new()));
        try
        {
            var stopTasks = new List<Task>();

            // ToList fixes the selection before stopping, so status changes during the stop do not
            // alter which satellites are returned.
            var toStop = _satelliteInstances.Values
                .Where(s => satelliteTypes == null || satelliteTypes.Contains(s.Type))
                .Where(s => s.Status is SatelliteStatus.InstallingDependencies or SatelliteStatus.Active).ToList();

            foreach (var satelliteInstLocal in toStop)
            {
                _logger.Information(
                    $"Stop satellite {satelliteInstLocal.SatelliteId} {satelliteInstLocal.ServiceInfo.ServiceFolder}");
                // Stop errors go to the Catch handler, which logs them as warnings with the
                // satellite id.
                stopTasks.Add(Task.Run(() => { satelliteInstLocal.Stop(); }, cancel).Catch(ex =>
                {
                    _logger.Warning(
                        $"Error stopping satellite \"{satelliteInstLocal.SatelliteId}\"",
                        ex.GetFullMessage(true));
                }, true));
            }

            await Task.WhenAll(stopTasks);

            return toStop;
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult("Failed: " + ex.GetFullMessage(true));
            throw;
        }
    }

    private async Task StartSatellites(List<ISatelliteInstanceManager> satellites, CancellationToken cancel)
    {
        using var logOp = _logger.Operation("Satellites:"
                                            + string.Join(", ", satellites.Select(s => s.SatelliteId)));
        try
        {
            var startTasks = new List<Task>();
            var disabledSatellites = await GetDisabledSatellites(cancel);
            foreach (var satelliteInst in satellites)
            {
                // Skips satellites disabled in config and types excluded by GetDisabledSatellites.
                // Skipped ones are still in the caller's list but receive no Start.
                if (satelliteInst.SatelliteConfigOptions.Enable != false && !disabledSatellites.Contains(satelliteInst.Type))
                {
                    var satelliteInstLocal = satelliteInst;
                    _logger.Information(
                        $"Start satellite {satelliteInstLocal.SatelliteId} {satelliteInstLocal.ServiceInfo.ServiceFolder}");
                    startTasks.Add(Task.Run(() => { satelliteInstLocal.Start(); }, cancel).Catch(ex =>
                    {
                        _logger.Warning(
                            $"Error starting satellite \"{satelliteInstLocal.SatelliteId}\"",
                            ex.GetFullMessage(true));
                    }, true));
                }
            }

            await Task.WhenAll(startTasks);
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult("Failed: " + ex.GetFullMessage(true));
            throw;
        }
    }

    private void OnSatelliteStatusChangedEvent(ISatelliteInstanceManager manager, (SatelliteStatus, SatelliteStatus) s)
    {
        // Only transitions that involve Active raise the connect event. The flag is true when the
        // first status is Active: (Active, X) gives true, (X, Active) gives false. Other
        // transitions raise only the status event.
        if (s.Item1 == SatelliteStatus.Active || s.Item2 == SatelliteStatus.Active)
        {
            OnSatelliteConnectChanged?.Invoke((manager, s.Item1 == SatelliteStatus.Active));
        }
        OnSatelliteStatusChangeEvent?.Invoke(manager, s);
    }

    /// <summary>
    /// Builds temporary managers with port 0 that are never stored or subscribed to status events,
    /// so cleanup does not affect running instances or raise events.
    /// </summary>
    private async Task CleanUpAsync(SatelliteType[] satelliteTypes, bool reinstallPackages, CancellationToken cancel)
    {
        using var logOp = _logger.Operation();

        if (reinstallPackages)
        {
            var toInstallTypes = await _satellitesInstallManager.GetPackagesNeedToReinstallAsync(cancel);
            await _satellitesInstallManager.ReinstallPackagesAsync(toInstallTypes, cancel);
        }

        var satellites = await _satellitesInstallManager.GetAndValidateSatellitesToRunAsync(cancel);

        var startTasks = new List<Task>();
        var config = Config;
        // An empty array selects every validated satellite; otherwise only the listed types.
        foreach (var satellite in satellites.Where(s => satelliteTypes.Length == 0
                                                        || satelliteTypes.Contains(s.Type)))
        {
            var satellite1 = new SatelliteId(config.AgentId, satellite.Type);

            var inst = new SatelliteInstanceManager(0, satellite1, satellite,
                new OptionsWrapper<OneAgentConfig>(config),
                _applicationLifetime, _processJobFactory, _loggerFactory);

            _logger.Information(
                $"Clean up satellite {satellite} {(inst.SatelliteConfigOptions.Enable == false ? " - disabled in config" : "")}");
            // Only the config Enable flag is checked here; the product-based disabled list is not
            // consulted.
            if (inst.SatelliteConfigOptions.Enable != false)
            {
                startTasks.Add(Task.Run(async () =>
                {
                    inst.CleanUp();
                    // Polls every five seconds until the satellite leaves Active and
                    // InstallingDependencies. If the token is cancelled, Delay throws and the
                    // exception goes to the Catch handler.
                    while (inst.Status is SatelliteStatus.InstallingDependencies or SatelliteStatus.Active)
                    {
                        await Task.Delay(TimeSpan.FromSeconds(5), cancel);
                    }
                }, cancel).Catch(ex =>
                {
                    _logger.LogError(ex, $"Failed to clean up satellite {inst.ServiceInfo.Type}");
                }, true));
            }
        }

        await Task.WhenAll(startTasks);
    }

    private async Task<SatelliteType[]> GetDisabledSatellites(CancellationToken cancellationToken)
    {
        // On a primary VBR nothing is excluded; otherwise the three listed types are never
        // started.
        if ((await _productsMonitor.GetInstalledProductsAsync(cancellationToken)).IsOnPrimaryVbr())
        {
            return [];
        }
        else
        {
            return
            [
                SatelliteType.DataCollection,
                SatelliteType.LogAnalyzer,
                SatelliteType.VbrRuntimeService
            ];
        }
    }

    #endregion

    public T? TryGetProxyFor<T>(SatelliteType satelliteType) where T : class
    {
        // Matches on type alone, whatever the agent id, and takes the first entry. With no match
        // the default pair has a null Value, so the result is null.
        var instMan = _satelliteInstances.FirstOrDefault(s=>s.Value.Type == satelliteType).Value;
        return instMan?.TryGetProxyFor<T>();
    }
}
