/*
 * Builds IAgentDeployer instances for remote install or update on Windows, local update or patch
 * on Windows, remote install or local update on Linux, and uninstall. Public methods fix the task
 * type and forward to private builders, which combine the caller's identity and credentials with
 * the injected task manager, path resolver, serializer and config providers. Deployment and
 * host-server configuration are fetched on each creation call rather than at construction. Local
 * deployers reach the agent through an updater contract looked up on the host server, while remote
 * deployers receive host info obtained by blocking on an async call.
 */
using System;
using System.Threading;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.AgentUpdaterService.Interface;
using MelneRio.Agent.Deployment.Management.Serialization;
using MelneRio.Agent.Host.AgentManagement.Deployment.Linux;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Security.Config;
using Cyleno.Deployment.Abstract;

namespace MelneRio.Agent.Host.AgentManagement.Deployment
{
    internal class AgentDeployerFactory : IAgentDeployerFactory
    {
        /// <summary>
        /// Both config providers are queried inside every builder call, not when the factory is
        /// constructed.
        /// </summary>
        private readonly IDeploymentConfigProvider _deploymentConfigProvider;
        private readonly IOneAgentHostServerConfigProvider _hostServerConfigProvider;
        private readonly IAgentTaskManager _agentTaskManager;
        private readonly IActivityParameterRepository _activityParameterRepository;
        /// <summary>
        /// Used only by the local builders, to resolve the updater contract for an agent.
        /// </summary>
        private readonly IOneAgentHostServer _agentsHostServer;
        private readonly IPathResolver _pathResolver;
        private readonly ISerializerProvider _serializerProvider;
        /// <summary>
        /// Used only by the two remote builders, to obtain the host info handed to those deployers.
        /// </summary>
        private readonly IAgentHostInfoProvider _agentHostInfoProvider;
        /// <summary>
        /// Only the uninstaller uses this; the deploying variants go through the task manager
        /// instead.
        /// </summary>
        private readonly IRemoteAgentManager _remoteAgentManager;
        private readonly ILoggerFactory _loggerFactory;

        public AgentDeployerFactory(
            IAgentTaskManager agentTaskManager,
            IActivityParameterRepository activityParameterRepository,
            IDeploymentConfigProvider deploymentConfigProvider,
            IOneAgentHostServerConfigProvider hostServerConfigProvider,
            IOneAgentHostServer agentsHostServer,
            IPathResolver pathResolver,
            ISerializerProvider serializerProvider,
            IRemoteAgentManager remoteAgentManager,
            IAgentHostInfoProvider agentHostInfoProvider,
            ILoggerFactory loggerFactory)
        {
            _loggerFactory = loggerFactory;
            _agentTaskManager = agentTaskManager;
            _activityParameterRepository = activityParameterRepository;
            _deploymentConfigProvider = deploymentConfigProvider;
            _hostServerConfigProvider = hostServerConfigProvider;
            _agentsHostServer = agentsHostServer;
            _pathResolver = pathResolver;
            _serializerProvider = serializerProvider;
            _remoteAgentManager = remoteAgentManager;
            _agentHostInfoProvider = agentHostInfoProvider;
        }

        /// <summary>
        /// Remote install and remote update on Windows differ only in task type: Deploy here,
        /// Update in the next method, both built by CreateRemoteWindowsAgentDeployer.
        /// </summary>
        public IAgentDeployer CreateForRemoteInstallOnWindows(
            AgentId agentId,
            AgentInstanceId instanceId,
            AgentType agentType,
            string hostName,
            Credential deploymentCredentials,
            Credential agentServiceCredentials)
        {
            return CreateRemoteWindowsAgentDeployer(
                agentId,
                instanceId,
                agentType,
                hostName,
                deploymentCredentials,
                agentServiceCredentials,
                EAgentTaskType.Deploy);
        }

        /// <summary>
        /// Passes the same deployment and service credential pair as the install path; only the
        /// task type differs.
        /// </summary>
        public IAgentDeployer CreateForRemoteUpdateOnWindows(
            AgentId agentId,
            AgentInstanceId instanceId,
            AgentType agentType,
            string hostName,
            Credential deploymentCredentials,
            Credential agentServiceCredentials)
        {
            return CreateRemoteWindowsAgentDeployer(
                agentId,
                instanceId,
                agentType,
                hostName,
                deploymentCredentials,
                agentServiceCredentials,
                EAgentTaskType.Update);
        }

        /// <summary>
        /// Local update takes no credentials; the deployer is given the agent's updater contract
        /// instead.
        /// </summary>
        public IAgentDeployer CreateForLocalUpdateOnWindows(
            AgentId agentId,
            AgentInstanceId instanceId,
            AgentType agentType,
            string hostName)
        {
            return CreateLocalWindowsAgentDeployer(agentId, instanceId, agentType, hostName);
        }

        /// <summary>
        /// Differs from local update only in building a LocalWindowsAgentPatcher with the Patch
        /// task type.
        /// </summary>
        public IAgentDeployer CreateForLocalPatchOnWindows(
            AgentId agentId,
            AgentInstanceId instanceId,
            AgentType agentType,
            string hostName)
        {
            return CreateLocalWindowsAgentPatcher(agentId, instanceId, agentType, hostName);
        }

        /// <summary>
        /// Takes a single credential plus an optional ids port and two thumbprints, all forwarded
        /// unchanged; idsPort may be null.
        /// </summary>
        public IAgentDeployer CreateForRemoteInstallOnLinux(
            AgentId agentId,
            AgentInstanceId instanceId,
            AgentType agentType,
            string hostName,
            Credential credentials,
            int? idsPort,
            string idsCertificateThumbprint,
            string updaterCertificateThumbprint,
            Version agentPackageVersion)
        {
            return CreateRemoteLinuxAgentDeployer(
                agentId,
                instanceId,
                agentType,
                hostName,
                credentials,
                idsPort,
                idsCertificateThumbprint,
                updaterCertificateThumbprint,
                agentPackageVersion);
        }

        /// <summary>
        /// Linux update goes through the local deployer with task type Update and no credentials.
        /// </summary>
        public IAgentDeployer CreateForLocalUpdateOnLinux(
            AgentId agentId,
            AgentInstanceId instanceId,
            AgentType agentType,
            string hostName)
        {
            return CreateLocalLinuxAgentDeployer(agentId, instanceId, agentType, hostName);
        }

        /// <summary>
        /// Needs no host name, credentials or task type; AgentUninstaller works through the remote
        /// agent manager.
        /// </summary>
        public IAgentDeployer CreateUninstaller(AgentId agentId, AgentInstanceId instanceId)
        {
            return new AgentUninstaller(_remoteAgentManager, agentId, instanceId);
        }

        /// <summary>
        /// The caller's task type passes through unchanged, so one builder serves both install and
        /// update.
        /// </summary>
        private IAgentDeployer CreateRemoteWindowsAgentDeployer(
            AgentId agentId,
            AgentInstanceId instanceId,
            AgentType agentType,
            string hostName,
            Credential deploymentCredentials,
            Credential agentServiceCredentials,
            EAgentTaskType taskType)
        {
            // Host info is read by blocking the calling thread until the async lookup finishes,
            // and since CancellationToken.None is passed that wait cannot be cancelled; fresh
            // deployment and host-server config are also read for this deployer.
            return new RemoteWindowsAgentDeployer(
                agentId,
                instanceId,
                agentType,
                hostName,
                deploymentCredentials,
                agentServiceCredentials,
                taskType,
                _deploymentConfigProvider.GetAgentDeploymentConfig(),
                _hostServerConfigProvider.GetConfig(),
                _agentTaskManager,
                _activityParameterRepository,
                _pathResolver,
                _agentHostInfoProvider.GetAgentHostInfoAsync(CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult(),
                _loggerFactory.CreateLogger<RemoteWindowsAgentDeployer>());
        }

        private IAgentDeployer CreateLocalWindowsAgentDeployer(
            AgentId agentId,
            AgentInstanceId instanceId,
            AgentType agentType,
            string hostName)
        {
            // The updater is addressed by the agent id paired with the updater package's satellite
            // type, so the deployer gets a contract for that particular agent's updater satellite.
            IAgentUpdaterContract agentUpdaterContract =
                _agentsHostServer.GetRemoteContract<IAgentUpdaterContract>(
                    new NetworkPierId(agentId, AgentUpdaterPackage.SatelliteType));

            // Task type is fixed to Update; unlike the remote builder no activity parameter
            // repository or host info is passed, but a serializer provider is.
            return new LocalWindowsAgentDeployer(
                agentId,
                instanceId,
                agentType,
                hostName,
                EAgentTaskType.Update,
                _deploymentConfigProvider.GetAgentDeploymentConfig(),
                _hostServerConfigProvider.GetConfig(),
                _agentTaskManager,
                agentUpdaterContract,
                _pathResolver,
                _serializerProvider,
                _loggerFactory.CreateLogger<LocalWindowsAgentDeployer>());
        }

        private IAgentDeployer CreateLocalWindowsAgentPatcher(
            AgentId agentId,
            AgentInstanceId instanceId,
            AgentType agentType,
            string hostName)
        {
            // Same updater lookup as the local update builder; the two differ only in deployer
            // class and the Patch task type.
            IAgentUpdaterContract agentUpdaterContract =
                _agentsHostServer.GetRemoteContract<IAgentUpdaterContract>(
                    new NetworkPierId(agentId, AgentUpdaterPackage.SatelliteType));

            return new LocalWindowsAgentPatcher(
                agentId,
                instanceId,
                agentType,
                hostName,
                EAgentTaskType.Patch,
                _deploymentConfigProvider.GetAgentDeploymentConfig(),
                _hostServerConfigProvider.GetConfig(),
                _agentTaskManager,
                agentUpdaterContract,
                _pathResolver,
                _serializerProvider,
                _loggerFactory.CreateLogger<LocalWindowsAgentPatcher>());
        }

        /// <summary>
        /// Returns the concrete type; the public wrapper widens it to IAgentDeployer.
        /// </summary>
        private RemoteLinuxAgentDeployer CreateRemoteLinuxAgentDeployer(
            AgentId agentId,
            AgentInstanceId instanceId,
            AgentType agentType,
            string hostName,
            Credential credentials,
            int? idsPort,
            string idsCertificateThumbprint,
            string updaterCertificateThumbprint,
            Version agentPackageVersion)
        {
            // Task type is fixed to Deploy. Argument order differs from the Windows deployer: task
            // manager and repository come before the config objects, then host info, fetched by
            // blocking on the async call with CancellationToken.None.
            return new RemoteLinuxAgentDeployer(
                agentId,
                instanceId,
                agentType,
                hostName,
                credentials,
                idsPort,
                idsCertificateThumbprint,
                updaterCertificateThumbprint,
                EAgentTaskType.Deploy,
                agentPackageVersion,
                _agentTaskManager,
                _activityParameterRepository,
                _deploymentConfigProvider.GetAgentDeploymentConfig(),
                _hostServerConfigProvider.GetConfig(),
                _agentHostInfoProvider.GetAgentHostInfoAsync(CancellationToken.None).GetAwaiter().GetResult(),
                _loggerFactory.CreateLogger<RemoteLinuxAgentDeployer>());
        }

        private LocalLinuxAgentDeployer CreateLocalLinuxAgentDeployer(
            AgentId agentId,
            AgentInstanceId instanceId,
            AgentType agentType,
            string hostName)
        {
            // Resolves the updater contract the same way as the Windows local builders.
            IAgentUpdaterContract agentUpdaterContract =
                _agentsHostServer.GetRemoteContract<IAgentUpdaterContract>(
                    new NetworkPierId(agentId, AgentUpdaterPackage.SatelliteType));

            // Unlike LocalWindowsAgentDeployer, no path resolver is passed, and the task manager
            // and updater contract come before the configs.
            return new LocalLinuxAgentDeployer(
                agentId,
                instanceId,
                agentType,
                hostName,
                EAgentTaskType.Update,
                _agentTaskManager,
                agentUpdaterContract,
                _deploymentConfigProvider.GetAgentDeploymentConfig(),
                _hostServerConfigProvider.GetConfig(),
                _serializerProvider,
                _loggerFactory.CreateLogger<LocalLinuxAgentDeployer>());
        }
    }
}
