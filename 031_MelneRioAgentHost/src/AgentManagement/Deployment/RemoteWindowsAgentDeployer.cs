/*
 * Deploys an agent to a remote Windows host. DoStart lets the base start the task and then stores
 * the task's activity parameters in the activity parameter repository, rather than handing them to
 * an updater service. PrepareActivity assembles a deployment spec from the target host name, the
 * agent identity and agent host endpoint, the deployment and service credentials, and the package,
 * share, handshake token, deployment service and connection polling settings, then builds the
 * activity from it. File paths are resolved as absolute paths.
 */
using Microsoft.Extensions.Logging;
using System.Security.Cryptography;
using System;
using Cyleno.Deployment.Abstract;
using MelneRio.Agent.Interface.Security;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;
using MelneRio.Agent.Deployment.Common;
using MelneRio.Agent.Security.Models;
using MelneRio.Agent.Deployment.Management.Security;
using MelneRio.Agent.Security.CylenoSentry;
using MelneRio.Agent.Deployment.Scenarios;

namespace MelneRio.Agent.Host.AgentManagement.Deployment;

/// <summary>
/// Provides deployment of a remote agent
/// </summary>
internal class RemoteWindowsAgentDeployer : WindowsAgentDeployer
{
    private readonly ILogger _logger;

    private readonly AgentId _agentId;
    private readonly AgentInstanceId _instanceId;
    private readonly AgentType _agentType;
    /// <summary>
    /// Name of the host server
    /// </summary>
    private readonly string _hostName;
    /// <summary>
    /// Used both as the deployment account and for the administrative share; it is read without a
    /// null check, so it must be set.
    /// </summary>
    private readonly Credential _deploymentCredentials;
    /// <summary>
    /// May be null; the deployment credentials then stand in for the agent service account.
    /// </summary>
    private readonly Credential _agentServiceCredentials;
    private readonly AgentDeploymentConfig _agentDeploymentConfig;
    private readonly OneAgentHostServerConfig _hostServerConfig;
    private readonly IActivityParameterRepository _activityParameterRepository;
    private readonly IPathResolver _pathResolver;
    /// <summary>
    /// Supplies the host name and port of the agent host spec, which are separate from the target
    /// host name.
    /// </summary>
    private readonly AgentHostInfo _agentHostInfo;


    public RemoteWindowsAgentDeployer(
        AgentId agentId,
        AgentInstanceId instanceId,
        AgentType agentType,
        string hostName,
        Credential deploymentCredentials,
        Credential agentServiceCredentials,
        EAgentTaskType taskType,
        AgentDeploymentConfig deploymentConfig,
        OneAgentHostServerConfig hostServerConfig,
        IAgentTaskManager agentTaskManager,
        IActivityParameterRepository activityParameterRepository,
        IPathResolver pathResolver,
        AgentHostInfo agentHostInfo,
        ILogger logger) :
        base(
            agentId,
            instanceId,
            hostName,
            taskType,
            agentTaskManager,
            pathResolver
        )
    {
        _logger = logger;
        _agentId = agentId;
        _instanceId = instanceId;
        _agentType = agentType;
        _hostName = hostName;
        _deploymentCredentials = deploymentCredentials;
        _agentServiceCredentials = agentServiceCredentials;
        _agentDeploymentConfig = deploymentConfig;
        _hostServerConfig = hostServerConfig;
        _activityParameterRepository = activityParameterRepository;
        _pathResolver = pathResolver;
        _agentHostInfo = agentHostInfo;
    }

    protected override Guid DoStart(StartAgentTaskDto taskSpec)
    {
        var taskId = base.DoStart(taskSpec);

        // Parameters are stored only after the base has started the task and produced its id.
        _activityParameterRepository.Add(taskSpec.ActivityParameters);

        return taskId;
    }

    protected override TordeToActivityParameters PrepareActivity(Guid activityId, Guid agentTaskId)
    {
        // Fields are passed as arguments, while the spec reads the remaining settings from fields
        // directly.
        var spec = PrepareDeploySpec(_agentId, _instanceId, _agentType, _hostName, _deploymentCredentials, _agentServiceCredentials);
        return new RemoteWindowsAgentDeploymentTaskBuilder(activityId, agentTaskId, spec, _logger).Build();
    }

    private RemoteWindowsAgentDeploymentSpec PrepareDeploySpec(
        AgentId agentId,
        AgentInstanceId instanceId,
        AgentType agentType,
        string agentHostName,
        Credential deploymentCredentials,
        Credential agentServiceCredentials)
    {
        // ADMIN$ is the Windows administrative share, combined below with the configured remote
        // share directory.
        const string remoteSharePath = "ADMIN$";
        // The endpoint host and port come from _agentHostInfo, while the certificate thumbprint
        // comes from the host server config.
        var agentSpec = new AgentSpec(
            agentId,
            instanceId,
            agentType,
            new AgentHostSpec(_agentHostInfo.HostName, _agentHostInfo.Port, _hostServerConfig.CertificateThumbprint),
            null);
        var deploymentCredentialsSpec = new UserPasswordCredentialsSpec(
            deploymentCredentials.UserName,
            deploymentCredentials.Password);
        // Without separate service credentials, the agent service gets the same user name and
        // password as the deployment account.
        var agentServiceCredentialsSpec = agentServiceCredentials != null
            ? new UserPasswordCredentialsSpec(agentServiceCredentials.UserName, agentServiceCredentials.Password)
            : new UserPasswordCredentialsSpec(deploymentCredentials.UserName, deploymentCredentials.Password);
        var dotNetInstallationSpec = PrepareDotNetInstallationSpec(_agentDeploymentConfig);
        var agentMsiSpec = PrepareAgentMsiSpec(_agentDeploymentConfig);
        var agentConnectionPollingSpec = PrepareAgentConnectionPollingSpec(_agentDeploymentConfig);
        var deploymentServiceSpec = PrepareDeploymentServiceSpec(_agentDeploymentConfig);
        // The share receives the raw Credential, not the user name and password spec built above.
        var sharedFolderSpec = new SharedFolderSpec(
            remoteSharePath,
            _agentDeploymentConfig.RemoteShareDirectory,
            deploymentCredentials);

        // The token lifetime is taken in hours from configuration.
        var handshakeTokenSpec = new HandshakeTokenSpec(_agentDeploymentConfig.TokenLifetimeHours);

        // agentHostName is the deployment target, passed on as given to the constructor.
        return new RemoteWindowsAgentDeploymentSpec(
            agentHostName,
            agentSpec,
            deploymentCredentialsSpec,
            agentServiceCredentialsSpec,
            dotNetInstallationSpec,
            agentMsiSpec,
            handshakeTokenSpec,
            sharedFolderSpec,
            deploymentServiceSpec,
            agentConnectionPollingSpec);
    }

    /// <summary>
    /// The argument order is interval then timeout, each in the unit its config name states.
    /// </summary>
    private AgentConnectionPollingSpec PrepareAgentConnectionPollingSpec(AgentDeploymentConfig deploymentConfig)
        => new(deploymentConfig.AgentConnectionPollingIntervalSeconds, deploymentConfig.AgentConnectionPollingTimeoutMinutes);

    /// <summary>
    /// Absolute paths here, unlike the local deployer and patcher, which ask for relative ones.
    /// </summary>
    protected override string GetFilePath(params string[] path) => _pathResolver.GetAbsolute(path);
}
