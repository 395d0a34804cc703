/*
 * Builds and starts Linux agent deployment tasks in two forms that share a base. The base turns
 * the host name and an optional port into an HTTPS identity-service URL. In each form,
 * PrepareActivity assembles a deployment spec from constructor values and configuration and passes
 * it to a scenario-specific task builder. DoStart first runs the base start to get the task id,
 * then routes the task's activity parameters onward. The local deployer serializes those
 * parameters and hands them to the agent updater service, while the remote deployer stores them in
 * an activity parameter repository.
 */
using System;
using MelneRio.Agent.AgentUpdaterService.Interface;
using MelneRio.Agent.Deployment.Management.Serialization;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;
using MelneRio.Agent.Deployment.Distribution.Models;
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Abstract;
using MelneRio.Agent.Interface.Utils;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Host.AgentManagement.Deployment.Linux
{
    /// <summary>
    /// Holds the host name and the optional identity service port so subclasses can derive the
    /// identity service URL through GetIdsUrl.
    /// </summary>
    internal abstract class LinuxAgentDeployer : AgentDeployerBase
    {
        private readonly string _hostName;
        private readonly int? _idsPort;

        protected LinuxAgentDeployer(
            AgentId agentId,
            AgentInstanceId instanceId,
            string hostName,
            int? idsPort,
            EAgentTaskType taskType,
            IAgentTaskManager agentTaskManager)
            : base(agentId, instanceId, hostName, taskType, agentTaskManager)
        {
            _hostName = hostName;
            _idsPort = idsPort;
        }

        protected string GetIdsUrl()
        {
            var uriBuilder = new UriBuilder
            {
                Scheme = Uri.UriSchemeHttps,
                Host = _hostName
            };

            if (_idsPort.HasValue)
            {
                uriBuilder.Port = _idsPort.Value;
            }

            return uriBuilder.Uri.ToString();
        }
    }

    /// <summary>
    /// Updates an agent on the machine running this host. It passes no identity service port to the
    /// base and points both the identity and updater services at the Localhost constant.
    /// </summary>
    internal class LocalLinuxAgentDeployer : LinuxAgentDeployer
    {
        private const string Localhost = "https://localhost";

        private readonly AgentId _agentId;
        private readonly AgentInstanceId _instanceId;
        private readonly AgentType _agentType;
        private readonly AgentDeploymentConfig _agentDeploymentConfig;
        private readonly OneAgentHostServerConfig _hostServerConfig;
        private readonly IAgentUpdaterContract _agentUpdater;
        private readonly ISerializerProvider _serializerProvider;
        private readonly ILogger _logger;

        public LocalLinuxAgentDeployer(
            AgentId agentId,
            AgentInstanceId instanceId,
            AgentType agentType,
            string hostName,
            EAgentTaskType taskType,
            IAgentTaskManager agentTaskManager,
            IAgentUpdaterContract agentUpdater,
            AgentDeploymentConfig deploymentConfig,
            OneAgentHostServerConfig hostServerConfig,
            ISerializerProvider serializerProvider,
            ILogger logger)
            : base(agentId, instanceId, hostName, null, taskType, agentTaskManager)
        {
            _agentId = agentId;
            _instanceId = instanceId;
            _agentType = agentType;
            _agentUpdater = agentUpdater;
            _agentDeploymentConfig = deploymentConfig;
            _hostServerConfig = hostServerConfig;
            _serializerProvider = serializerProvider;
            _logger = logger;
        }

        /// <summary>
        /// The base start produces the returned task id. The activity parameters are then
        /// serialized with the currently selected serializer, tagged with that serializer's type,
        /// and handed to the agent updater. If serialization or StartUpdate throws, the exception
        /// propagates after the base start has already run and no id is returned.
        /// </summary>
        protected override Guid DoStart(StartAgentTaskDto taskSpec)
        {
            var id = base.DoStart(taskSpec);

            var serializer = _serializerProvider.Current;
            var activityParameters = new ActivityParametersDto
            {
                Serializer = serializer.Type,
                SerializedParameters = serializer.Serialize(taskSpec.ActivityParameters)
            };

            _agentUpdater.StartUpdate(activityParameters);

            return id;
        }

        /// <summary>
        /// Assembles a fresh spec on every call. The local Linux task builder turns it, together
        /// with the given activity and task ids, into activity parameters.
        /// </summary>
        protected override TordeToActivityParameters PrepareActivity(Guid activityId, Guid agentTaskId)
        {
            var spec = PrepareDeploymentSpec();
            return new LocalLinuxAgentDeploymentTaskBuilder(activityId, agentTaskId, spec, _logger).Build();
        }

        private LocalLinuxAgentDeploymentSpec PrepareDeploymentSpec()
        {
            // The agent host endpoint is this machine's resolved DNS name plus the host server's
            // configured port and certificate thumbprint.
            var agentHostSpec = new AgentHostSpec(DnsNameResolver.ResolveHostName(), _hostServerConfig.Port, _hostServerConfig.CertificateThumbprint);
            // A local update supplies no package version: the fifth argument is null.
            var agentSpec = new AgentSpec(_agentId, _instanceId, _agentType, agentHostSpec, null);

            var localCylenoIdentityServiceSpec = new LocalCylenoIdentityServiceSpec(Localhost);

            // The updater spec gets no certificate thumbprint. The configured polling interval is
            // read as seconds, so a setting of 30 becomes a 30-second TimeSpan.
            var cylenoUpdaterServiceSpec = new CylenoUpdaterServiceSpec(Localhost, null, sessionPollingInterval: TimeSpan.FromSeconds(_agentDeploymentConfig.CylenoUpdaterSessionPollingIntervalSeconds));

            var bundleSpec = CylenoUpdaterBundleSpec.CreateAgentBundle(_agentDeploymentConfig.AgentPackageDirectory);

            return new LocalLinuxAgentDeploymentSpec(agentSpec, localCylenoIdentityServiceSpec, cylenoUpdaterServiceSpec, bundleSpec);
        }
    }

    /// <summary>
    /// Installs an agent on a remote Linux machine using the supplied credentials, identity and
    /// updater thumbprints, and package version. It records activity parameters in a repository
    /// instead of calling an updater directly.
    /// </summary>
    internal class RemoteLinuxAgentDeployer : LinuxAgentDeployer
    {
        private readonly AgentId _agentId;
        private readonly AgentInstanceId _instanceId;
        private readonly AgentType _agentType;
        private readonly string _hostName;
        private readonly Credential _credentials;
        private readonly int? _idsPort;
        private readonly string _idsCertThumbprint;
        private readonly string _updaterCertThumbprint;
        private readonly Version _agentPackageVersion;
        private readonly AgentDeploymentConfig _agentDeploymentConfig;
        private readonly IActivityParameterRepository _activityParameterRepository;
        private readonly OneAgentHostServerConfig _hostServerConfig;
        private readonly AgentHostInfo _agentHostInfo;
        private readonly ILogger _logger;

        public RemoteLinuxAgentDeployer(
            AgentId agentId,
            AgentInstanceId instanceId,
            AgentType agentType,
            string hostName,
            Credential credentials,
            int? idsPort,
            string idsCertThumbprint,
            string updaterCertThumbprint,
            EAgentTaskType taskType,
            Version agentPackageVersion,
            IAgentTaskManager agentTaskManager,
            IActivityParameterRepository activityParameterRepository,
            AgentDeploymentConfig agentDeploymentConfig,
            OneAgentHostServerConfig hostServerConfig,
            AgentHostInfo agentHostInfo,
            ILogger logger)
            : base(agentId, instanceId, hostName, idsPort, taskType, agentTaskManager)
        {
            _agentId = agentId;
            _instanceId = instanceId;
            _agentType = agentType;
            _hostName = hostName;
            _credentials = credentials;
            _idsPort = idsPort;
            _idsCertThumbprint = idsCertThumbprint;
            _updaterCertThumbprint = updaterCertThumbprint;
            _agentPackageVersion = agentPackageVersion;
            _activityParameterRepository = activityParameterRepository;
            _agentDeploymentConfig = agentDeploymentConfig;
            _hostServerConfig = hostServerConfig;
            _agentHostInfo = agentHostInfo;
            _logger = logger;
        }

        /// <summary>
        /// Once the base start yields the task id, the activity parameters are added to the
        /// repository without serialization. An exception from Add propagates after the base start
        /// has already run.
        /// </summary>
        protected override Guid DoStart(StartAgentTaskDto taskSpec)
        {
            var id = base.DoStart(taskSpec);

            _activityParameterRepository.Add(taskSpec.ActivityParameters);

            return id;
        }

        protected override TordeToActivityParameters PrepareActivity(Guid activityId, Guid agentTaskId)
        {
            var spec = PrepareDeploymentSpec();
            return new RemoteLinuxAgentDeploymentTaskBuilder(activityId, agentTaskId, spec, _logger).Build();
        }

        private RemoteLinuxAgentDeploymentSpec PrepareDeploymentSpec()
        {
            // Host name and port come from AgentHostInfo, but the certificate thumbprint comes
            // from the host server configuration.
            var agentEndpoint = new AgentHostSpec(
                _agentHostInfo.HostName,
                _agentHostInfo.Port,
                _hostServerConfig.CertificateThumbprint);

            var agentSpec = new AgentSpec(
                _agentId,
                _instanceId,
                _agentType,
                agentEndpoint,
                _agentPackageVersion);

            // The token lifetime is passed on in the configured number of hours.
            var handshakeTokenSpec = new HandshakeTokenSpec(_agentDeploymentConfig.TokenLifetimeHours);

            // The updater URI never carries the identity service port, because GetHostUri sets
            // only scheme and host. The updater is therefore addressed on the default HTTPS port,
            // while the identity service may use idsPort.
            string updaterUri = GetHostUri(_hostName).ToString();

            // Identity service access combines the URL from GetIdsUrl, the expected certificate
            // thumbprint, and the supplied user name and password.
            var remoteCylenoIdentityServiceSpec = new RemoteCylenoIdentityServiceSpec(
                GetIdsUrl(),
                _idsCertThumbprint,
                new UserPasswordCredentialsSpec(
                    _credentials.UserName,
                    _credentials.Password));

            var cylenoUpdaterServiceSpec = new CylenoUpdaterServiceSpec(
                updaterUri,
                _updaterCertThumbprint,
                sessionPollingInterval: TimeSpan.FromSeconds(_agentDeploymentConfig.CylenoUpdaterSessionPollingIntervalSeconds));

            var bundleSpec = CylenoUpdaterBundleSpec.CreateAgentBundle(_agentDeploymentConfig.AgentPackageDirectory);

            // The interval is in seconds and the timeout in minutes, both taken straight from
            // configuration.
            var pollingSpec = new AgentConnectionPollingSpec(
                _agentDeploymentConfig.AgentConnectionPollingIntervalSeconds,
                _agentDeploymentConfig.AgentConnectionPollingTimeoutMinutes);

            return new RemoteLinuxAgentDeploymentSpec(
                _hostName,
                agentSpec,
                handshakeTokenSpec,
                remoteCylenoIdentityServiceSpec,
                cylenoUpdaterServiceSpec,
                bundleSpec,
                pollingSpec);
        }

        private Uri GetHostUri(string hostName)
        {
            var uriBuilder = new UriBuilder
            {
                Scheme = Uri.UriSchemeHttps,
                Host = hostName
            };

            return uriBuilder.Uri;
        }
    }
}
