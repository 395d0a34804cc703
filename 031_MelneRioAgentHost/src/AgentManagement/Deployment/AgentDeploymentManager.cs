/*
 * Decides when remote agents need an update, patch or uninstall, and starts those tasks. The
 * update paths read each agent's status and ask the package manager for packages matching its OS
 * family and current version, sorted by ascending version. They pick the first package that can
 * apply, refuse if an Update or Patch task is already running for the agent, and pass the agent's
 * host, credentials, type and versions to StartAgentDeploymentTask. Update checks share one lock
 * and uninstalls use another, so an update call and an uninstall call can run at the same time.
 * The query methods pass straight through to the task, session and session log managers.
 */
namespace MelneRio.Agent.Host.AgentManagement.Deployment
{
    using Microsoft.Extensions.Logging;

    using MelneRio.Agent.Deployment.Distribution.Interfaces;
    using MelneRio.Agent.Deployment.Distribution.Models;
    using MelneRio.Agent.Interface.Deployment;
    using MelneRio.Agent.Interface.HostInterfaces;
    using MelneRio.Agent.Interface.Models;
    using MelneRio.Agent.Interface.Models.AgentTasks;
    using MelneRio.Agent.Interface.Models.Deployment;
    using MelneRio.Agent.Interface.Utils;

    internal partial class AgentDeploymentManager : IAgentDeploymentManager
    {
        /// <summary>
        /// Pairs the callback run on an agent when a task of a given type starts with the one run
        /// when that task fails.
        /// </summary>
        private record AgentActionsMap(
            Action<IRemoteAgent> OnStart,
            Action<IRemoteAgent> OnFailure);

        /// <summary>
        /// Static table keyed by task type. Deploy uses the install callbacks, while Update and
        /// Patch share StartUpdate/UpdateFailed, so a patch marks the agent as updating just like a
        /// full update. Uninstall and Cancel map to callbacks that do nothing.
        /// </summary>
        private static readonly Dictionary<EAgentTaskType, AgentActionsMap> AgentActions =
            new()
            {
                {
                    EAgentTaskType.Deploy,
                    new AgentActionsMap(
                        OnStart: a => a.StartInstall(),
                        OnFailure: a => a.InstallFailed())
                },
                {
                    EAgentTaskType.Update,
                    new AgentActionsMap(
                        OnStart: a => a.StartUpdate(),
                        OnFailure: a => a.UpdateFailed())
                },
                {
                    EAgentTaskType.Patch,
                    new AgentActionsMap(
                        OnStart: a => a.StartUpdate(),
                        OnFailure: a => a.UpdateFailed())
                },
                {
                    EAgentTaskType.Uninstall,
                    new AgentActionsMap(
                        OnStart: _ => { },
                        OnFailure: _ => { })
                },
                {
                    EAgentTaskType.Cancel,
                    new AgentActionsMap(
                        OnStart: _ => { },
                        OnFailure: _ => { })
                },
            };

        private readonly IRemoteAgentManager _remoteAgentManager;
        private readonly IAgentTaskManager _agentTaskManager;
        private readonly IDeploymentSessionManager _deploymentSessionManager;
        private readonly IDeploymentSessionLogManager _deploymentSessionLogManager;
        private readonly IAgentDeployerFactory _agentDeployerFactory;
        private readonly IDistributionPackageManager _distributionPackageManager;
        private readonly IAgentStatusRepository _agentStatusRepository;
        private readonly ILogger<AgentDeploymentManager> _logger;
        /// <summary>
        /// Both update entry points take this lock, so the "task already running" check and the
        /// task start happen as one step relative to any other update call.
        /// </summary>
        private readonly object _installLock = new object();
        /// <summary>
        /// Uninstall calls are serialized only against each other; they do not wait for
        /// _installLock.
        /// </summary>
        private readonly object _uninstallLock = new object();

        public AgentDeploymentManager(
            IRemoteAgentManager remoteAgentManager,
            IAgentTaskManager agentTaskManager,
            IDeploymentSessionManager deploymentSessionManager,
            IDeploymentSessionLogManager deploymentSessionLogManager,
            IAgentDeployerFactory deployerFactory,
            IDistributionPackageManager distributionPackageManager,
            IAgentStatusRepository agentStatusRepository,
            ILogger<AgentDeploymentManager> logger)
        {
            _remoteAgentManager = remoteAgentManager;
            _agentTaskManager = agentTaskManager;
            _deploymentSessionManager = deploymentSessionManager;
            _deploymentSessionLogManager = deploymentSessionLogManager;
            _agentDeployerFactory = deployerFactory;
            _distributionPackageManager = distributionPackageManager;
            _agentStatusRepository = agentStatusRepository;
            _logger = logger;
        }

        /// <summary>
        /// Checks every registered agent. UpdateAgentIfNecessary catches and logs its own
        /// exceptions, so one failing agent does not stop the loop or reach the caller.
        /// </summary>
        public void StartAgentsUpdate()
        {
            lock (_installLock)
            {
                var agents = _remoteAgentManager.GetAgents();
                // With no agents the loop below does nothing; this branch only leaves a trace
                // entry.
                if (agents.Count == 0)
                {
                    _logger.LogTrace("No remote agents registered");
                }

                foreach (var a in agents)
                {
                    UpdateAgentIfNecessary(a);
                }
            }
        }

        /// <summary>
        /// Starts an Update task for each instance registered under the id and returns the new task
        /// ids. Unlike the bulk path, it skips the Connected check and throws on the first problem.
        /// Tasks already started for earlier instances in the loop are not undone.
        /// </summary>
        public ICollection<Guid> StartAgentUpdate(Guid agentIdGuid)
        {
            lock (_installLock)
            {
                var agentId = new AgentId(agentIdGuid);
                var agents = _remoteAgentManager.GetAgents(agentId);
                var taskIds = new List<Guid>();

                foreach (var agent in agents)
                {
                    // Status comes from the agent object here, whereas UpdateAgentIfNecessary
                    // reads it from _agentStatusRepository.
                    var agentInfo = agent.GetAgentStatusInfo();
                    var agentType = GetAgentType(agentInfo);
                    var agentOs = GetAgentOs(agent);
                    var packages = GetAvailableAgentDistributionPackages(agentInfo, agentOs);
                    if (packages.Count == 0)
                    {
                        throw new Exception("Failed to update the Cyleno Analytics service. Cannot find installation package: " + (agentInfo?.ToString() ?? "data is not available"));
                    }

                    // A Master agent always gets null from FindApplicableUpdate, so for it this
                    // reports "already up to date".
                    var updatePackage = FindApplicableUpdate(agentInfo, packages);
                    if (updatePackage is null)
                    {
                        throw new InvalidOperationException("Failed to update the Cyleno Analytics service. The agent is already up to date.");
                    }

                    // Both Update and Patch count as a running update, matching the bulk path's
                    // check.
                    if (_agentTaskManager.AgentTaskRunning(agentId, EAgentTaskType.Update, out _))
                    {
                        throw new InvalidOperationException("Failed to update the Cyleno Analytics service. The update is already running.");
                    }

                    if (_agentTaskManager.AgentTaskRunning(agentId, EAgentTaskType.Patch, out _))
                    {
                        throw new InvalidOperationException("Failed to update the Cyleno Analytics service. The patching is already running.");
                    }

                    var agentOsType = GetAgentOs(agent);
                    var agentsHostName = GetAgentsHostName(agent);
                    var agentsCredentials = FindAgentsCredentials(agent);

                    // The task type is fixed to Update here, even when the chosen package is a
                    // PatchingPackageInfo.
                    var taskId = StartAgentDeploymentTask(
                        agentOsType,
                        agentsHostName,
                        agentsCredentials,
                        agentId: agentId,
                        agentInstanceId: agent.InstanceId,
                        agentType: agentType,
                        currentAgentPackageVersion: agentInfo.Version,
                        newPackageVersion: updatePackage.Version,
                        taskType: EAgentTaskType.Update);

                    taskIds.Add(taskId);
                }

                return taskIds;
            }
        }

        /// <summary>
        /// Unregisters the agent first and then starts an Uninstall task for each instance that
        /// GetAgents still returns for that id.
        /// </summary>
        public void UninstallAgent(Guid agentIdGuid)
        {
            lock (_uninstallLock)
            {
                var agentId = new AgentId(agentIdGuid);
                // Blocks until unregistration finishes. ConfigureAwait(false) means the blocked
                // wait does not need the caller's synchronization context to resume.
                _remoteAgentManager.UnregisterAgentAsync(agentId, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();

                var remoteAgents = _remoteAgentManager.GetAgents(agentId);
                foreach (var agent in remoteAgents)
                {
                    var agentOsType = GetAgentOs(agent);
                    // Checked per instance inside the loop, so a throw here leaves uninstall tasks
                    // for earlier instances already started.
                    if (_agentTaskManager.AgentTaskRunning(agentId, EAgentTaskType.Uninstall, out _))
                    {
                        throw new InvalidOperationException($"Failed to uninstall the Cyleno Analytics service. The uninstall task is already running for the agent: {agentId}.");
                    }

                    var agentsHostName = GetAgentsHostName(agent);
                    var agentStatusInfo = agent.GetAgentStatusInfo();

                    // No credentials and no new version are passed, because the uninstaller
                    // deployer takes only the agent and instance ids. The returned task id is not
                    // kept.
                    StartAgentDeploymentTask(
                        agentOsType,
                        agentsHostName,
                        credentials: null,
                        agentId: agentId,
                        agentInstanceId: agent.InstanceId,
                        agentType: GetAgentType(agentStatusInfo),
                        currentAgentPackageVersion: agentStatusInfo.Version,
                        taskType: EAgentTaskType.Uninstall);
                }
            }
        }

        public AgentTaskDto? GetTask(Guid agentTaskId)
        {
            return _agentTaskManager.GetTask(agentTaskId);
        }

        public IEnumerable<DeploymentSessionDto> GetDeploymentSessionsByTaskId(Guid taskId)
        {
            return _deploymentSessionManager.GetSessions(taskId);
        }

        public IEnumerable<DeploymentSessionLogDto> GetDeploymentSessionLogsBySessionId(Guid sessionId)
        {
            return _deploymentSessionLogManager.GetSessionLogs(sessionId);
        }

        public IEnumerable<AgentTaskDto> ListTasks()
        {
            return _agentTaskManager.ListTasks();
        }

        public IEnumerable<AgentTaskDto> ListLatestTasks(EAgentTaskType type)
        {
            return _agentTaskManager.ListLatestTasks(type);
        }

        /// <summary>
        /// Converts the Guid with AgentId's explicit conversion before the lookup.
        /// </summary>
        public AgentTaskDto? FindLatestTask(Guid agentId, EAgentTaskType type)
        {
            return _agentTaskManager.FindLatest((AgentId)agentId, type);
        }

        /// <summary>
        /// Background update check for one agent. It never throws: missing OS or host name and
        /// package lookup failures all end in the catch below as a logged error.
        /// </summary>
        private void UpdateAgentIfNecessary(IRemoteAgent agent)
        {
            try
            {
                // Only Connected agents are considered. Any other status skips the agent with an
                // information log.
                if (agent.Status != Enums.AgentStatus.Connected)
                {
                    _logger.LogInformation("Agent's status is {Status}. Update is not possible", agent.Status);
                    return;
                }

                // Status is looked up by both agent id and instance id, so each instance is judged
                // on its own version.
                var agentInfo = _agentStatusRepository.GetAgentStatus(agent.AgentId, agent.InstanceId);
                var agentOs = GetAgentOs(agent);
                var packages = GetAvailableAgentDistributionPackages(agentInfo, agentOs);
                if (packages.Count == 0)
                {
                    _logger.LogInformation("No matching packages were found for agent {AgentInfo}", agentInfo?.ToString() ?? "N/A");
                    return;
                }

                var updatePackage = FindApplicableUpdate(agentInfo, packages);
                if (updatePackage != null)
                {
                    // The agent is skipped if either an Update or a Patch task is already running
                    // for it, so it never has two update tasks at once.
                    if (!_agentTaskManager.AgentTaskRunning(agent.AgentId, EAgentTaskType.Update, out _) && !_agentTaskManager.AgentTaskRunning(agent.AgentId, EAgentTaskType.Patch, out _))
                    {
                        var agentOsType = GetAgentOs(agent);
                        var agentsHostName = GetAgentsHostName(agent);
                        var agentsCredentials = FindAgentsCredentials(agent);
                        var agentType = GetAgentType(agentInfo);

                        // The package type decides the task type: a PatchingPackageInfo starts a
                        // Patch, anything else a full Update.
                        var taskType = updatePackage is PatchingPackageInfo
                            ? EAgentTaskType.Patch
                            : EAgentTaskType.Update;

                        StartAgentDeploymentTask(
                            agentOsType,
                            agentsHostName,
                            agentsCredentials,
                            agentId: agent.AgentId,
                            agentInstanceId: agent.InstanceId,
                            agentType: agentType,
                            currentAgentPackageVersion: agentInfo.Version,
                            newPackageVersion: updatePackage.Version,
                            taskType: taskType);
                    }
                    else
                    {
                        _logger.LogTrace($"Another update task is running for agent {agent.AgentId}");
                    }
                }
                else
                {
                    _logger.LogTrace($"[{agent}] is up to date");
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed so that StartAgentsUpdate can go on to the next agent.
                _logger.LogError(e, $"Update [{agent}] check failed");
            }
        }

        /// <summary>
        /// OsType is nullable; without it no package family or deployer can be chosen, so this
        /// throws instead.
        /// </summary>
        private OsTypeEnum GetAgentOs(IRemoteAgent agent)
        {
            return agent.AgentDefinition.OsType ?? throw new Exception($"Failed to detect the operating system for the agent: {agent.AgentId}");
        }

        private string GetAgentsHostName(IRemoteAgent agent)
        {
            return agent.AgentDefinition.HostName ?? throw new Exception($"Failed to detect the host name for agent: {agent.AgentId}");
        }

        /// <summary>
        /// May be null. Paths that need credentials enforce them through
        /// EnsureCredentialsAreAvailable when the deployer is built.
        /// </summary>
        private Credential? FindAgentsCredentials(IRemoteAgent agent)
        {
            return agent.AgentDefinition.Credential;
        }

        /// <summary>
        /// A missing status record maps to AgentType.Unknown rather than failing.
        /// </summary>
        private AgentType GetAgentType(AgentStatusInfo? agentInfo) => agentInfo != null
            ? agentInfo.AgentType
            : AgentType.Unknown;

        /// <summary>
        /// Returns the first package whose CanApply accepts the agent's status, or null. Master
        /// agents always get null. The list arrives sorted by ascending version, so the lowest
        /// applicable version wins. For example, an agent on 2.0 with applicable packages 2.1 and
        /// 3.0 is given 2.1.
        /// </summary>
        private DistributionPackageInfo? FindApplicableUpdate(AgentStatusInfo agentInfo, IReadOnlyCollection<DistributionPackageInfo> packages)
        {
            _logger.LogTrace("Checking if agent {AgentId} needs update...", agentInfo.AgentId);
            _logger.LogTrace("Agent's type: {Type}, version {Version}", agentInfo.AgentType, agentInfo.Version);

            // Logs every candidate at trace level, so a decision can be traced back to the
            // packages offered.
            foreach (var p in packages)
            {
                _logger.LogTrace("Agent package info: {PackageInfo}", p);
            }

            if (agentInfo.AgentType == AgentType.Master) 
            {
                _logger.LogTrace("Agent will not be updated because it's Master");
                return null;
            }

            var updatePackage = packages.FirstOrDefault(p => p.CanApply(agentInfo));
            if (updatePackage != null)
            {
                _logger.LogInformation("Agent {AgentId} needs an update to {Version}.", agentInfo.AgentId, updatePackage.Version);
            }
            else
            {
                _logger.LogTrace("Agent {AgentId} update is not needed", agentInfo.AgentId);
            }

            return updatePackage;
        }

        /// <summary>
        /// Highest version in the collection, or null when it is empty.
        /// </summary>
        private DistributionPackageInfo? FindLatestPackage(IReadOnlyCollection<DistributionPackageInfo> packages)
        {
            return packages
                .OrderByDescending(p => p.Version)
                .FirstOrDefault();
        }

        /// <summary>
        /// Picks the Windows deployer for the task type. Deploy and the remote update path need
        /// deployment credentials and throw without them. Local update and patch need only the ids,
        /// type and host.
        /// </summary>
        private IAgentDeployer CreateWindowsDeployer(
            EAgentTaskType taskType,
            AgentId agentId,
            AgentInstanceId agentInstanceId,
            AgentType agentType,
            string hostName,
            Version? agentVersion,
            Credential? deploymentCredentials,
            Credential? agentServiceCredentials)
        {
            switch (taskType)
            {
                case EAgentTaskType.Deploy:
                    return _agentDeployerFactory.CreateForRemoteInstallOnWindows(
                        agentId,
                        agentInstanceId,
                        agentType,
                        hostName,
                        EnsureCredentialsAreAvailable(deploymentCredentials, agentId),
                        agentServiceCredentials);
                case EAgentTaskType.Update:

                    // Agents at V13 or later update locally; older ones are updated remotely with
                    // credentials. A null agentVersion compares as lower than V13 under Version's
                    // operators, so it takes the remote path.
                    return agentVersion >= ProductVersions.V13
                        ? _agentDeployerFactory.CreateForLocalUpdateOnWindows(
                            agentId,
                            agentInstanceId,
                            agentType,
                            hostName)
                        : _agentDeployerFactory.CreateForRemoteUpdateOnWindows(
                            agentId,
                            agentInstanceId,
                            agentType,
                            hostName,
                            EnsureCredentialsAreAvailable(deploymentCredentials, agentId),
                            agentServiceCredentials);
                // Patching on Windows is always local, whatever the agent version.
                case EAgentTaskType.Patch:
                    return _agentDeployerFactory.CreateForLocalPatchOnWindows(
                        agentId,
                        agentInstanceId,
                        agentType,
                        hostName);
                case EAgentTaskType.Uninstall:
                    return _agentDeployerFactory.CreateUninstaller(agentId, agentInstanceId);
                default:
                    throw new ArgumentOutOfRangeException(nameof(taskType));
            }
        }

        /// <summary>
        /// Picks the Linux deployer. Deploy needs credentials and both certificate thumbprints,
        /// while idsPort may be null. Update is always local. Any other task type, including Patch
        /// and Cancel, throws ArgumentOutOfRangeException.
        /// </summary>
        private IAgentDeployer CreateLinuxDeployer(
            EAgentTaskType taskType,
            AgentId agentId,
            AgentInstanceId instanceId,
            AgentType agentType,
            string hostName,

            Credential? credentials,

            int? idsPort,
            string? idsCertificateThumbprint,

            string? updaterCertificateThumbprint,

            Version? agentPackageVersion)
        {
            return taskType switch
            {
                EAgentTaskType.Deploy => _agentDeployerFactory.CreateForRemoteInstallOnLinux(
                    agentId,
                    instanceId,
                    agentType,
                    hostName,
                    EnsureCredentialsAreAvailable(credentials, agentId),
                    idsPort,
                    EnsureCertificateThumbprintIsAvailable("Cyleno Identity Service", idsCertificateThumbprint),
                    EnsureCertificateThumbprintIsAvailable("Cyleno Updater Service", updaterCertificateThumbprint),
                    agentPackageVersion),
                EAgentTaskType.Update => _agentDeployerFactory.CreateForLocalUpdateOnLinux(agentId, instanceId, agentType, hostName),
                EAgentTaskType.Uninstall => _agentDeployerFactory.CreateUninstaller(agentId, instanceId),
                _ => throw new ArgumentOutOfRangeException(nameof(taskType))
            };
        }

        /// <summary>
        /// Turns a nullable thumbprint into a required one, naming the service in the exception
        /// message.
        /// </summary>
        private string EnsureCertificateThumbprintIsAvailable(string serviceName, string? certificateThumbprint)
        {
            return certificateThumbprint ?? throw new Exception($"{serviceName} certificate thumbprint is not specified");
        }

        /// <summary>
        /// Turns nullable credentials into required ones. It is called only on paths whose deployer
        /// cannot work without them.
        /// </summary>
        private Credential EnsureCredentialsAreAvailable(Credential? credential, AgentId agentId)
        {
            return credential ?? throw new Exception($"Failed to detect the credentials for the agent: {agentId}");
        }

        /// <summary>
        /// Convenience overload that takes the version from the status record.
        /// </summary>
        private IReadOnlyCollection<DistributionPackageInfo> GetAvailableAgentDistributionPackages(AgentStatusInfo? agentStatusInfo, OsTypeEnum agentOs)
        {
            return GetAvailableAgentDistributionPackages(agentStatusInfo.Version, agentOs);
        }

        /// <summary>
        /// Asks the package manager for packages for this OS family and current version, blocking
        /// on the async call. It sorts them by ascending version and copies them into a list;
        /// FindApplicableUpdate relies on that order.
        /// </summary>
        private IReadOnlyCollection<DistributionPackageInfo> GetAvailableAgentDistributionPackages(Version currentAgentVersion, OsTypeEnum agentOs)
        {
            var request = new AgentDistributionPackageRequest(
                osFamily: GetDistributionPackageOsFamily(agentOs),
                currentVersion: currentAgentVersion);

            return _distributionPackageManager
                .GetAgentDistributionPackagesAsync(request, CancellationToken.None)
                .ConfigureAwait(false)
                .GetAwaiter()
                .GetResult()
                .OrderBy(p => p.Version)
                .ToList();
        }

        /// <summary>
        /// Maps the agent's OS type to the package OS family. Only Windows and Linux are supported;
        /// any other value throws.
        /// </summary>
        private OsFamily GetDistributionPackageOsFamily(OsTypeEnum agentOsType) =>
            agentOsType switch
            {
                OsTypeEnum.Windows => OsFamily.Windows,
                OsTypeEnum.Linux => OsFamily.Linux,
                _ => throw new ArgumentOutOfRangeException(nameof(agentOsType), agentOsType, null)
            };
    }
}
