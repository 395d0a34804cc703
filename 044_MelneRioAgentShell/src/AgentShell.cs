/*
 * Exposes the agent host to COM clients as one facade object. The constructor builds a
 * dependency-injection container, resolves the host, deployment, task, guest-agent, status and
 * proxy services from it, and relays their notifications as COM events. Start upgrades the
 * database and then starts four services one after another; Stop halts the same four in the same
 * order. Most public methods wrap a single service call in a logging operation, block on async
 * calls with GetAwaiter().GetResult(), map host models into COM-facing wrapper types, and log and
 * then rethrow any exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Serilog;
using MelneRio.Agent.Configuration.Database;
using MelneRio.Agent.Configuration.Logging;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Agent.Deployment.Distribution;
using MelneRio.Agent.Deployment.Updater;
using MelneRio.Agent.Host;
using MelneRio.Agent.Host.AgentManagement;
using MelneRio.Agent.Host.Database;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Exceptions;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;
using MelneRio.Agent.LogAnalyzer.Interface;
using MelneRio.Agent.RemedyService.Interface;
using MelneRio.Agent.Security.Interfaces;
using MelneRio.Agent.Security.CylenoSentry;
using MelneRio.Agent.Shell.DataCollectionService;
using MelneRio.Agent.Shell.RemedyService;
using MelneRio.Agent.Shell.VbrRuntimeService;
using MelneRio.Agent.Shell.VidService;
using MelneRio.Collector.Vcf.Proxy.Extensions;
using MelneRio.Collector.Vcf.Proxy.Services;
using MelneRio.Enums;
using MelneRio.Net;
using Cyleno.SPP.Communication;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;

namespace MelneRio.Agent.Shell;

[ComVisible(true)]
[Guid("B3D45AEB-EC11-4CD7-9F87-51BCA3BE3CC6")]
[ClassInterface(ClassInterfaceType.None)]
[ComSourceInterfaces(typeof(IAgentShellEvents))]
public partial class AgentShell: IAgentShell
{
    private readonly Serilog.ILogger _logger;
    /// <summary>
    /// Owns the singletons registered in the constructor; the controller getters and the package
    /// lookup resolve from it on demand rather than caching the result in fields.
    /// </summary>
    private readonly System.IServiceProvider _serviceProvider;
    private readonly IAgentHostNotifications _agentHostNotifications;
    private readonly IAgentHostMainService _agentHostMainService;
    private readonly IOneAgentHostServer _agentHostServer;
    private readonly IRemoteAgentManager _remoteAgentManager;
    private readonly IGuestAgentsManager _guestAgentsManager;
    private readonly IGuestAgentsManagementService _guestAgentsManagementService;
    private readonly IAgentDeploymentManager _agentDeploymentManager;
    private readonly IAgentDeploymentService _agentDeploymentService;
    private readonly ITaskManagementService _taskManagementService;
    private readonly IAgentStatusRepository _agentStatusRepository;
    private readonly ICollectorVcfProxy _collectorVcfProxy;
    private readonly IAgentPresenceDetector _agentPresenceDetector;

    public event Action<AgentId, NetworkPierId, ProcessId?>? OnAgentPierConnected;

    public event Action<AgentId, NetworkPierId>? OnAgentPierDisconnected;

    /// <summary>
    /// Raised when the remote agent manager reports a registration; the constructor wraps that
    /// payload in AgentConnectedArgs before invoking.
    /// </summary>
    public event AgentConnectedDelegate? OnAgentConnected;

    /// <summary>
    /// Raised for host disconnect notifications with the unwrapped Value of the notification
    /// argument.
    /// </summary>
    public event AgentDisconnectedDelegate? OnAgentDisconnected;

    public event CollectionSatelliteRestartedDelegate? OnCollectionSatelliteRestarted;

    /// <summary>
    /// Relays status changes from the agent status repository, passing only the new status rather
    /// than the whole change info.
    /// </summary>
    public event Action<AgentId, SatelliteId, SatelliteStatusInfo>? SatelliteStatusChangedEvent;

    private readonly Dictionary<AgentId, ProcessId> _collectionSatelliteProcessIds = new();

    /// <summary>
    /// The host configuration is installed first and the shell registrations are added after it. If
    /// the host setup already registered any of these interfaces, GetRequiredService returns the
    /// later registration made here, because the container resolves the last one. Every field is
    /// assigned from the built provider before any event is subscribed, so handlers always run
    /// against fully assigned fields.
    /// </summary>
    public AgentShell()
    {
        try
        {
            var services = new ServiceCollection();
            AgentHostIoc.InitHostApplicationWithConfig(services, false, null);
            services.AddSingleton<IOneAgentHostServerConfigProvider, ShellAgentHostServerConfigProvider>();
            services.AddSingleton<IDeploymentConfigProvider, ShellDeploymentConfigProvider>();
            services.AddSingleton<IAgentPresenceDetector, AgentPresenceDetector>();
            services.AddSingleton<IVidController, VidController>();
            services.AddSingleton<IRemedyServiceController, RemedyServiceController>();
            services.AddSingleton<IVbrRuntimeServiceController, VbrRuntimeServiceController>();
            services.AddCollectorVcfProxy();

            // Building the provider fixes the registrations; anything added to services after this
            // line would not be visible through _serviceProvider.
            _serviceProvider = services.BuildServiceProvider();

            _logger = OneAgentLogProvider.MainLogSerilog;
            _agentHostNotifications = _serviceProvider.GetRequiredService<IAgentHostNotifications>();
            _agentHostMainService = _serviceProvider.GetRequiredService<IAgentHostMainService>();
            _agentHostServer = _serviceProvider.GetRequiredService<IOneAgentHostServer>();
            _remoteAgentManager = _serviceProvider.GetRequiredService<IRemoteAgentManager>();
            _guestAgentsManager = _serviceProvider.GetRequiredService<IGuestAgentsManager>();
            _guestAgentsManagementService = _serviceProvider.GetRequiredService<IGuestAgentsManagementService>();
            _agentDeploymentManager = _serviceProvider.GetRequiredService<IAgentDeploymentManager>();
            _agentDeploymentService = _serviceProvider.GetRequiredService<IAgentDeploymentService>();
            _taskManagementService = _serviceProvider.GetRequiredService<ITaskManagementService>();
            _agentStatusRepository = _serviceProvider.GetRequiredService<IAgentStatusRepository>();
            _collectorVcfProxy = _serviceProvider.GetRequiredService<ICollectorVcfProxy>();
            // GetService is used with the null-forgiving operator, but the AddSingleton
            // registration above ensures a value, so this behaves like GetRequiredService.
            _agentPresenceDetector = _serviceProvider.GetService<IAgentPresenceDetector>()!;

            _agentHostNotifications.OnPierConnected += AgentHostNotificationsOnPierConnected;
            _agentHostNotifications.OnPierDisconnected += AgentHostNotificationsOnPierDisconnected;
            // The lambda reads OnAgentDisconnected each time it is raised, so COM clients that
            // subscribe after construction still get the notification; with no subscriber,
            // ?.Invoke does nothing.
            _agentHostNotifications.OnAgentDisconnected += p => OnAgentDisconnected?.Invoke(p.Value);

            _remoteAgentManager.AgentRegisteredEvent += p => OnAgentConnected?.Invoke(new AgentConnectedArgs(p));

            _agentStatusRepository.SatelliteStatusChangedEvent += (agentId, satelliteId, info) =>
                SatelliteStatusChangedEvent?.Invoke(agentId, satelliteId, info.NewStatus);
        }
        catch (Exception e)
        {
            // _logger may not be assigned yet when resolution fails, so the error goes straight to
            // the shared main log. The rethrow makes construction fail instead of producing a
            // half-built shell.
            OneAgentLogProvider.MainLogSerilog.Error(e);
            throw;
        }
    }

    /// <summary>
    /// Forwards host pier disconnects unchanged to COM subscribers.
    /// </summary>
    private void AgentHostNotificationsOnPierDisconnected(AgentId agentId, NetworkPierId pierId)
    {
        OnAgentPierDisconnected?.Invoke(agentId, pierId);
    }


    public void Start()
    {
        using var op = _logger.Operation();
        try
        {
            // A second call while the main service reports running returns without touching the
            // database or any service.
            if (_agentHostMainService.IsRunning)
                return;
            // The sequence runs on a pool thread and is waited for synchronously. Under Task.Run
            // the continuations after each await do not post back to the caller's synchronization
            // context, which the blocking GetResult is holding.
            Task.Run(async () =>
            {
                // The schema is updated before any service starts; if the update throws, no
                // service is started and the exception reaches the catch below.
                await DatabaseUpdater.UpdateDatabaseAsync(
                        _serviceProvider.GetRequiredService<IOneAgentHostServerConfigProvider>().GetConfig()
                            .DbConfig,
                        _serviceProvider.GetRequiredService<IEncryptionKeyProvider>(),
                        _serviceProvider.GetRequiredService<ILoggerFactory>(),
                        CancellationToken.None);
                // The services start strictly in sequence. If one throws, those after it are not
                // started, those before it stay running, and GetResult surfaces the exception
                // unwrapped.
                await _agentHostMainService.StartAsync();
                await _agentDeploymentService.StartAsync();
                await _taskManagementService.StartAsync();
                await _guestAgentsManagementService.StartAsync();
            }).GetAwaiter()
                .GetResult();
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public void Stop()
    {
        using var op = _logger.Operation();
        try
        {
            // Unlike Start there is no running check. The services stop in the order they were
            // started, and a failure in one leaves the later ones running.
            Task.Run(async () =>
            {
                await _agentHostMainService.StopAsync();
                await _agentDeploymentService.StopAsync();
                await _taskManagementService.StopAsync();
                await _guestAgentsManagementService.StopAsync();
            }).GetAwaiter().GetResult();
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public Guid GetMasterId()
    {
        return OneAgentInterfaceConstants.MasterAgentId;
    }

    public string? GetMasterVersion()
    {
        // The null-conditional chain yields null instead of throwing when the master status or its
        // Version is null.
        return GetMasterInfo()?.Version?.ToString();
    }

    public IAgentState? FindAgentState(Guid agentId)
    {
        using var op = _logger.Operation();
        try
        {
            // Returns null when the repository's Try lookup fails; otherwise it wraps the agent
            // info, products and satellites in a COM-facing AgentState.
            return _agentStatusRepository.TryGetPrimaryAgentStatus(agentId, out var agentFullStatus)
                ? new AgentState(agentFullStatus.AgentInfo, agentFullStatus.ProductsInfo, agentFullStatus.Satellites)
                : null;
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public IAgentState[] GetAgentStates()
    {
        using var op = _logger.Operation();
        try
        {
            // ToArray materializes the sequence once, so the count can be logged and COM receives
            // a fixed array.
            var states = _agentStatusRepository.GetAllPrimaryAgentsInfo().Select(agentInfo =>
                new AgentState(agentInfo.AgentInfo, agentInfo.ProductsInfo, agentInfo.Satellites)).ToArray();
            op.FinishOperationText = $"AgentsState: {states.Length}";
            return states;
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public IAgentTask InstallAgent(IAgentDeploymentSpec spec)
    {
        using var op = _logger.Operation(
            $"AgentId: '{spec.AgentId}' " +
            $"Host: '{spec.Host}' " +
            $"OS type: '{spec.OsType}' " +
            $"Deployment user: '{spec.DeploymentUsername}' " +
            $"Cyleno Analytics service user: '{spec.AgentServiceUsername}' " +
            $"Certificate thumbprint: '{spec.CertificateThumbprint}'");
        try
        {
            // The COM spec is translated field by field. An empty Guid becomes a null AgentId, and
            // OsType is cast numerically, so COM values must match the enum's underlying numbers.
            // The identity service port is fixed at 443, and one thumbprint feeds both the
            // identity and the updater service: an empty or null thumbprint is stored as null for
            // both.
            var deploySpec = new Interface.Models.Deployment.AgentDeploymentSpec
            {
                AgentId = spec.AgentId != Guid.Empty ? new AgentId(spec.AgentId) : null,
                Host = spec.Host,
                OsType = (Interface.Models.OsTypeEnum)spec.OsType,
                DeploymentCredentials = new Credential(spec.DeploymentUsername, spec.DeploymentPassword, null),
                IdentityServicePort = 443,
                IdentityServiceCertificateThumbprint = string.IsNullOrEmpty(spec.CertificateThumbprint)
                    ? null
                    : spec.CertificateThumbprint,
                CylenoUpdaterServiceCertificateThumbprint = string.IsNullOrEmpty(spec.CertificateThumbprint)
                    ? null
                    : spec.CertificateThumbprint,
            };

            // Without a service account, the agent service reuses the deployment credentials. For
            // example, an empty AgentServiceUsername makes the service run as DeploymentUsername
            // with DeploymentPassword.
            deploySpec.AgentServiceCredentials = !string.IsNullOrEmpty(spec.AgentServiceUsername)
                ? new Credential(spec.AgentServiceUsername, spec.AgentServicePassword, null)
                : deploySpec.DeploymentCredentials;

            // StartAgentInstall returns only an id. The task is read back at once so the caller
            // gets its current state and can poll it later through GetAgentTask.
            var taskId = _agentDeploymentManager.StartAgentInstall(deploySpec);
            var task = _agentDeploymentManager.GetTask(taskId);

            op.FinishOperationText = $"TaskId: '{taskId}'";
            return new AgentTask(task);
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public Guid UpdateAgent(Guid agentId)
    {
        using var op = _logger.Operation($"AgentId: '{agentId}'");
        try
        {
            var taskIds = _agentDeploymentManager.StartAgentUpdate(agentId);
            op.FinishOperationText = $"TaskId: '{taskIds}'";
            // Only the first id of the returned sequence is handed to COM; First throws
            // InvalidOperationException on an empty sequence, which is logged and rethrown like
            // any other failure.
            return taskIds.First();
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public void PutAgentOnHold(Guid agentId)
    {
        using var op = _logger.Operation($"AgentId: '{agentId}'");
        try
        {
            // GetAwaiter().GetResult() blocks on the async call and rethrows its exception
            // directly, not wrapped in an AggregateException.
            _remoteAgentManager.PutAgentOnHoldAsync(new AgentId(agentId), CancellationToken.None).GetAwaiter().GetResult();
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public void ResumeAgent(Guid agentId)
    {
        using var op = _logger.Operation($"AgentId: '{agentId}'");
        try
        {
            _remoteAgentManager.ResumeAgentAsync(new AgentId(agentId), CancellationToken.None).GetAwaiter().GetResult();
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public void ApproveAgent(Guid agentInstanceId)
    {
        using var op = _logger.Operation($"AgentId: '{agentInstanceId}'");
        try
        {
            // Approval is keyed by the guest's instance id, wrapped as AgentInstanceId rather than
            // AgentId.
            _guestAgentsManager.AcceptGuest(new AgentInstanceId(agentInstanceId), CancellationToken.None)
                .GetAwaiter().GetResult();
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public void UninstallAgent(Guid agentId)
    {
        using var op = _logger.Operation($"AgentId: '{agentId}'");
        try
        {
            _agentDeploymentManager.UninstallAgent(agentId);
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public IAgentTask GetAgentTask(Guid taskId)
    {
        using var op = _logger.Operation();
        try
        {
            var task = _agentDeploymentManager.GetTask(taskId);
            return new AgentTask(task);
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public IAgentTask[] GetAgentTasks()
    {
        using var op = _logger.Operation();
        try
        {
            return _agentDeploymentManager.ListTasks().Select(x => new AgentTask(x)).ToArray<IAgentTask>();
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public IAgentTask[] GetLatestDeploymentTasks()
    {
        using var op = _logger.Operation();
        try
        {
            return _agentDeploymentManager.ListLatestTasks(EAgentTaskType.Deploy)
                .Select(x => new AgentTask(x)).ToArray<IAgentTask>();
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public IAgentTask? GetLatestDeploymentTask(Guid agentId)
    {
        using var op = _logger.Operation();
        try
        {
            // The manager returns the latest Deploy task directly; when the agent has none, null
            // is passed through to the caller.
            var task = _agentDeploymentManager.FindLatestTask(agentId, EAgentTaskType.Deploy);
            return task is not null ? new AgentTask(task) : null;
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public IGuestAgentInfo[] GetGuestAgents()
    {
        using var op = _logger.Operation();
        try
        {
            var task = _guestAgentsManager.ListGuestAgentsAsync(CancellationToken.None);
            return task.GetAwaiter().GetResult().Select(x => new GuestAgentInfo(x)).ToArray<IGuestAgentInfo>();
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public IAgentTaskSessionLog[] GetAgentTaskSessionLogs(Guid agentId)
    {
        using var op = _logger.Operation();
        try
        {
            // Take last task of agent deployment task only
            var task = _agentDeploymentManager.ListTasks()
                .Where(x => x.AgentId == agentId)
                .OrderByDescending(x => x.CreationTime)
                .FirstOrDefault();

            // With no task for this agent the result is an empty array, not null.
            if (task is null)
                return [];

            // The logs of every session of the task are flattened into one array and sorted by
            // timestamp, so sessions interleave. For example, session A logging at 10:00 and 10:02
            // and session B at 10:01 come out as A, B, A.
            return _agentDeploymentManager
                .GetDeploymentSessionsByTaskId(task.TaskId)
                .SelectMany(session => _agentDeploymentManager.GetDeploymentSessionLogsBySessionId(session.SessionId))
                .OrderBy(x => x.LogDateTime)
                .Select(log => new AgentTaskSessionLog(agentId, log))
                .ToArray<IAgentTaskSessionLog>();
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public string GetPackageVersion(Guid packageId)
    {
        using var op = _logger.Operation();
        try
        {
            SatelliteType satelliteType;
            // Only Constants.VidPackageId is accepted, and it maps to the log analyzer satellite
            // type; any other id throws NotSupportedException, which is logged and rethrown.
            if (packageId == Constants.VidPackageId)
            {
                satelliteType = LogAnalyzerPackage.SatelliteType;
            }
            else
            {
                throw new NotSupportedException("Not supported");
            }

            // The version comes from the host package repository. A missing entry throws
            // InvalidOperationException whose message names the satellite type.
            var hostPackageInfo = _serviceProvider.GetRequiredService<IAgentHostPackagesRepository>()
                                      .TryGetPackageInfo(satelliteType) ??
                                  throw new InvalidOperationException(
                                      satelliteType.Value + " package not found in host repository");

            var version = hostPackageInfo.Version.ToString();
            op.FinishOperationText = "LogAnalyzer version on host: [" + version + "]";

            return version;
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public ICheckUpdateResult CheckPackageUpdates(string serverUrl, string packageName, string packageVersion,
        string licenseId, string installationId, INetSecPolicy netSecPolicy)
    {
        var hostVersion = GetMasterInfo()?.Version;
        hostVersion = new Version(hostVersion.Major, hostVersion.Minor, hostVersion.Build, 0);

        var api = new ButlerUpdateApi(serverUrl);
        return api.CheckPackageUpdates("1.0.0.0", hostVersion.ToString(),
            packageName, packageVersion, licenseId, installationId, netSecPolicy);
    }

    /// <summary>
    /// Maps the package id to a name and current version, then delegates to the string overload.
    /// Failures are recorded in the operation's finish text rather than through _logger.Error, and
    /// are then rethrown.
    /// </summary>
    public ICheckUpdateResult CheckPackageUpdates(string serverUrl, Guid packageId,
        string licenseId, string installationId, INetSecPolicy netSecPolicy)
    {
        using var op = _logger.Operation($"PackageId:'{packageId}' \"{serverUrl}\"");
        try
        {
            string packageName;
            string packageVersion;

            if (packageId == Constants.VidPackageId)
            {
                packageName = "LogAnalyzer";
                // The current version is read from the host package repository through
                // GetPackageVersion, so an unknown package fails before any server call.
                packageVersion = GetPackageVersion(packageId);
            }
            else
            {
                throw new NotSupportedException("Not supported");
            }

            var result = CheckPackageUpdates(serverUrl, packageName, packageVersion,
                licenseId, installationId, netSecPolicy);
            // result?.DownloadLink keeps the finish text from throwing when the API returns null.
            op.FinishOperationText = "DownloadLink:\"" + result?.DownloadLink + "\"";
            return result;
        }
        catch (Exception e)
        {
            op.FinishOperationText = "Failed: " + e;
            throw;
        }
    }

    public string GetTmpFileName()
    {
        return Path.GetTempFileName();
    }

    public string DownloadPackage(string updateUrl, INetSecPolicy netSecPolicy)
    {
        using var op = _logger.Operation("UpdateUrl:'" + updateUrl + "'");
        try
        {
            // The URL's extension is appended to a fresh temp file name, e.g. tmp1A2B.tmp plus
            // .zip gives tmp1A2B.tmp.zip. GetTempFileName also creates the empty tmp1A2B.tmp on
            // disk.
            var targetFile = Path.GetTempFileName() + Path.GetExtension(updateUrl);
            var handler = new HttpClientHandler();
            // The policy configures the handler before the client takes it with disposeHandler:
            // true, so disposing the client also disposes the handler.
            netSecPolicy.Configure(handler, true);

            using (var http = new HttpClient(handler, disposeHandler: true))
            {
                HttpHelper.ExecRequest(() =>
                {
                    // .Result blocks for the response stream and wraps failures in
                    // AggregateException. FileMode.CreateNew below throws IOException if
                    // targetFile already exists.
                    using var downloadStream = http.GetStreamAsync(updateUrl).Result;
                    using var fileStream = new FileStream(targetFile, FileMode.CreateNew, FileAccess.Write);
                    downloadStream.CopyToAsync(fileStream).GetAwaiter().GetResult();
                });
            }

            op.FinishOperationText = "File: '" + targetFile + "'";

            return targetFile;
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    public PackageUpdateResult UpdatePackage(Guid packageId, byte[] packageData)
    {
        using var op = _logger.Operation($"PackageId: '{packageId}'");
        // Any other package returns Unknown before the try, so no upgrade is attempted and nothing
        // is logged as an error.
        if (packageId != Constants.VidPackageId)
            return PackageUpdateResult.Unknown;
        try
        {
            var hostPackageInfo = Task.Run(async () =>
            {
                // The MemoryStream stays open until the upgrade's await completes and is disposed
                // after it.
                using var memStream = new MemoryStream(packageData);
                return await _agentHostMainService.UpgradePackageAsync(memStream);
            }).GetAwaiter().GetResult();

            op.FinishOperationText = $"Result: {hostPackageInfo}";
            return PackageUpdateResult.Success;
        }
        catch (Exception ex)
        {
            op.FinishOperationText = ex.GetFullMessage(true);
            // Cancellation is rethrown before _logger.Error, so it is recorded only in the finish
            // text.
            if (ex is OperationCanceledException)
                throw;
            _logger.Error(ex);
            // Downgrade and same-version packages map to their own results; invalid packages,
            // failed file validation and any other exception map to Unknown.
            var result = ex switch
            {
                InvalidPackageException or FileValidationException => PackageUpdateResult.Unknown,
                PackageVersionDowngradeException => PackageUpdateResult.VersionDowngrade,
                PackageVersionEqualsException => PackageUpdateResult.VersionEquals,
                _ => PackageUpdateResult.Unknown
            };
            // Every Unknown mapping rethrows the original exception, so the catch returns only
            // VersionDowngrade or VersionEquals, and Success comes from the try.
            if (result == PackageUpdateResult.Unknown)
                throw;
            return result;
        }
    }

    /// <summary>
    /// Each controller getter resolves the singleton registered in the constructor, so repeated
    /// calls return the same instance; the null-forgiving operator relies on that registration.
    /// </summary>
    public IRemedyServiceController GetRemedyServiceController()
    {
        return _serviceProvider.GetService<IRemedyServiceController>()!;
    }

    public IVidController GetVidController()
    {
        return _serviceProvider.GetService<IVidController>()!;
    }

    public IVbrRuntimeServiceController GetVbrRuntimeServiceController()
    {
        return _serviceProvider.GetService<IVbrRuntimeServiceController>()!;
    }

    public IDataCollectionServiceController GetOrCreateDcsController(Guid agentId)
    {
        // The third argument is false only for the master id and true for every other agent.
        return DataCollectionServiceController.GetOrCreate(this, new AgentId(agentId), agentId != GetMasterId(), _logger);
    }

    public object GetCollectorVcfProxy()
    {
        // Returned as object, so the COM surface does not expose the proxy's interface type.
        return _collectorVcfProxy;
    }

    public async Task<IWorkerDataCollectionContract> GetWorkerDataCollectionContractAsync(AgentId agentId,
        CancellationToken cancel)
    {
        using var logOp = _logger.Operation();

        try
        {
            // The pier id combines the agent id with the data-collection satellite type.
            // CollectAgentLogs, by contrast, addresses the agent's pier without a satellite type.
            return await _agentHostServer.GetRemoteContractAsync<IWorkerDataCollectionContract>(
                new NetworkPierId(agentId, DataCollectionPackage.SatelliteType), cancel);
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            throw;
        }
    }

    public bool IsItMyHostname(string hostname)
    {
        try
        {
            var hostIPs = IPAddress.TryParse(hostname, out var addr)
                ? [addr]
                : Dns.GetHostEntry(hostname).AddressList;

            // Collects the unicast addresses of every interface, without filtering on interface
            // state.
            var localIps = NetworkInterface
                .GetAllNetworkInterfaces()
                .SelectMany(x => x.GetIPProperties().UnicastAddresses)
                .Select(x => x.Address)
                .ToArray();

            // IPAddress equality includes the address family, so an IPv4 address does not match
            // its IPv4-mapped IPv6 form.
            return hostIPs.Any(targetIp => localIps.Contains(targetIp));
        }
        catch
        {
        }

        // Any failure, such as a name that DNS cannot resolve, lands in the empty catch, and the
        // method reports false.
        return false;
    }

    public string GetDeploymentPackagesDir()
    {
        // Packages are looked up in an AgentPackage folder beside the executing assembly's file.
        return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "AgentPackage");
    }

    public string GetWindowsDeploymentPackagePath()
    {
        return Path.Combine(GetDeploymentPackagesDir(), "MelneRio.Agent.x64.msi");
    }

    public void CollectAgentLogs(Guid agentId, string targetPath, DateTime fromDate, bool attachDatabase)
    {
        using var op = _logger.Operation($"FromDate: '{fromDate}', TargetPath: '{targetPath}', AttachDatabase: '{attachDatabase}'");
        try
        {
            // Create truncates an existing file, so only the copied logs remain in it.
            using var fileStream = new FileStream(targetPath, FileMode.Create, FileAccess.ReadWrite);

            // GetLogs is started but not awaited, CopyTo then drains the RPC stream into the file
            // on this thread, and the stream is disposed before the task is awaited. Because the
            // await comes last, a remote failure still surfaces after the copy ends.
            var connection = _agentHostServer.GetRemoteContract<IAgentContract>(new NetworkPierId(agentId));
            Task task;
            using (var agentContracts = new RpcUserStream())
            {
                task = connection.GetLogs(fromDate, attachDatabase, agentContracts);
                agentContracts.CopyTo(fileStream);
            }

            task.GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            throw;
        }
    }

    public bool IsAgentInstalled(string hostname, string trustedCertificateThumbprint, string username, string password, int osType)
    {
        using var op = _logger.Operation("Hostname: " + hostname);
        try
        {
            // The int is cast to OsType. Windows is checked synchronously, while Linux also takes
            // the trusted thumbprint and is blocked on. Any other value throws
            // ArgumentOutOfRangeException carrying the raw number.
            var isInstalled = (OsType)osType switch
            {
                OsType.Windows => _agentPresenceDetector.IsWindowsAgentInstalled(hostname, username, password),
                OsType.Linux => _agentPresenceDetector.IsLinuxAgentInstalledAsync(hostname, trustedCertificateThumbprint, username, password, CancellationToken.None).GetAwaiter().GetResult(),
                _ => throw new ArgumentOutOfRangeException(nameof(osType), osType, "Operating system is not supported")
            };

            op.FinishOperationText = $"IsInstalled: {isInstalled}";
            return isInstalled;
        }
        catch (Exception e)
        {
            _logger.Error(e);
            throw;
        }
    }

    internal T GetRemoteContract<T>(AgentId agentId, SatelliteType satelliteType) where T : class
    {
        // Addresses one satellite on the agent by combining both ids into a single pier id.
        return _agentHostServer.GetRemoteContract<T>(new NetworkPierId(agentId, satelliteType));
    }

    private AgentStatusInfo GetMasterInfo()
    {
        using var op = _logger.Operation();
        try
        {
            // The status is read by the fixed master id. The finish text records either the status
            // or the full failure message before the rethrow.
            var agentStatus = _agentStatusRepository.GetAgentStatus(OneAgentInterfaceConstants.MasterAgentId);
            op.FinishOperationText = $"{agentStatus}";
            return agentStatus;
        }
        catch (Exception e)
        {
            op.FinishOperationText = "Failed: " + e.GetFullMessage(true);
            throw;
        }
    }

    /// <summary>
    /// Qualifies a bare user name with the host. With host "srv1", "admin" and ".\admin" both
    /// become "srv1\admin", while names that already hold a backslash or @, such as "dom\admin" or
    /// "admin@dom", pass through unchanged.
    /// </summary>
    private static string GetUsername(string hostname, string username)
    {
        if (!username.Contains('\\') && !username.Contains('@'))
        {
            username = hostname + "\\" + username;
        }

        if (username.StartsWith(".\\"))
        {
            username = hostname + "\\" + username.Split('\\')[1];
        }

        return username;
    }
}
