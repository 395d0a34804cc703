namespace MelneRio.Agent.Host.AgentManagement.Deployment
{
    using Microsoft.Extensions.Logging;

    using MelneRio.Agent.Interface.Models;
    using MelneRio.Agent.Interface.Models.AgentTasks;
    using MelneRio.Agent.Interface.Models.Deployment;

    internal partial class AgentDeploymentManager
    {
        /// <summary>
        /// Installs a new worker agent on the spec's host; the agent gets the spec's id or a new one, and a new
        /// instance id. A running install task for the same host is refused.
        /// </summary>
        public Guid StartAgentInstall(AgentDeploymentSpec spec)
        {
            lock (_installLock)
            {
                var hostName = spec.Host ?? throw new ArgumentException("Failed to install the Cyleno Analytics service. The host name is not specified.");
                var osType = spec.OsType ?? throw new ArgumentException("Failed to install the Cyleno Analytics service. The operating system is not specified.");

                if (_agentTaskManager.AgentTaskRunning(hostName, EAgentTaskType.Deploy, out _))
                {
                    throw new InvalidOperationException($"Failed to install the Cyleno Analytics service. The installation is already running on the host: {hostName}.");
                }

                // A Linux agent is installed from the newest package of its OS family.
                var packageVersion = osType == OsTypeEnum.Linux
                    ? FindLatestPackage(GetAvailableAgentDistributionPackages(new Version(0, 0), osType))?.Version
                    : null;

                return StartAgentDeploymentTask(
                    osType,
                    hostName,
                    spec.DeploymentCredentials,
                    agentId: spec.AgentId ?? new AgentId(Guid.NewGuid()),
                    agentInstanceId: new AgentInstanceId(Guid.NewGuid()),
                    agentType: AgentType.Worker,
                    currentAgentPackageVersion: null,
                    newPackageVersion: packageVersion,
                    taskType: EAgentTaskType.Deploy,
                    agentServiceCredentials: spec.AgentServiceCredentials,
                    idsPort: spec.IdentityServicePort,
                    idsCertificateThumbprint: spec.IdentityServiceCertificateThumbprint,
                    updaterCertificateThumbprint: spec.CylenoUpdaterServiceCertificateThumbprint);
            }
        }

        /// <summary>
        /// Starts the task through the deployer of the agent's OS, then moves the agent's instance (when the host
        /// knows it) into the state of the task; a deployer that fails to start marks it failed.
        /// </summary>
        private Guid StartAgentDeploymentTask(
            OsTypeEnum agentOsType,
            string hostName,
            Credential? credentials,
            AgentId agentId,
            AgentInstanceId agentInstanceId,
            AgentType agentType,
            Version? currentAgentPackageVersion,
            EAgentTaskType taskType,
            Version? newPackageVersion = null,
            Credential? agentServiceCredentials = null,
            int? idsPort = null,
            string? idsCertificateThumbprint = null,
            string? updaterCertificateThumbprint = null)
        {
            var deployer = agentOsType switch
            {
                OsTypeEnum.Windows => CreateWindowsDeployer(taskType, agentId, agentInstanceId, agentType, hostName,
                    currentAgentPackageVersion, credentials, agentServiceCredentials),
                OsTypeEnum.Linux => CreateLinuxDeployer(taskType, agentId, agentInstanceId, agentType, hostName,
                    credentials, idsPort, idsCertificateThumbprint, updaterCertificateThumbprint, newPackageVersion),
                _ => throw new ArgumentOutOfRangeException(nameof(agentOsType), agentOsType, null)
            };

            var agents = _remoteAgentManager.GetAgents(agentId).Where(a => a.InstanceId.Equals(agentInstanceId)).ToList();
            AgentActions.TryGetValue(taskType, out var actions);
            try
            {
                var taskId = deployer.Start();
                agents.ForEach(a => actions?.OnStart(a));
                _logger.LogInformation("{TaskType} task {TaskId} started for the agent {AgentId} on \"{Host}\"", taskType, taskId, agentId, hostName);
                return taskId;
            }
            catch (Exception)
            {
                agents.ForEach(a => actions?.OnFailure(a));
                throw;
            }
        }
    }
}
