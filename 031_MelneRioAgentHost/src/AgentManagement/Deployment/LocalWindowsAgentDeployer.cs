/*
 * Updates the agent on the local machine through the agent updater service. DoStart lets the
 * WindowsAgentDeployer base start the task, then serializes the task's activity parameters with
 * the current serializer and passes them to the updater. PrepareActivity builds the update
 * activity from a spec that joins the agent identity and host endpoint with the deployment
 * service, .NET installation and agent MSI specs. File paths are resolved as relative paths.
 */
using Microsoft.Extensions.Logging;
using System.Security.Cryptography;
using System;
using Microsoft.Win32;
using MelneRio.Agent.Interface.Security;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;
using MelneRio.Agent.Interface.Models.InternalTokens;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;
using MelneRio.Agent.AgentUpdaterService.Interface;
using MelneRio.Agent.Deployment.Common;
using MelneRio.Agent.Deployment.Management.Serialization;
using MelneRio.Agent.Deployment.Management.Security;
using MelneRio.Agent.Security.CylenoSentry;
using MelneRio.Agent.Deployment.Management.Modifiers;

namespace MelneRio.Agent.Host.AgentManagement.Deployment;

/// <summary>
/// Provides deployment of a local agent
/// </summary>
internal class LocalWindowsAgentDeployer : WindowsAgentDeployer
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
    /// Passed to each of the deployment service, .NET installation and agent MSI spec preparations.
    /// </summary>
    private readonly AgentDeploymentConfig _deploymentConfig;
    /// <summary>
    /// Supplies the port and certificate thumbprint of the host endpoint in the agent spec.
    /// </summary>
    private readonly OneAgentHostServerConfig _hostServerConfig;
    private readonly IAgentUpdaterContract _agentUpdater;
    private readonly IPathResolver _pathResolver;
    /// <summary>
    /// Current is read on each DoStart call rather than stored.
    /// </summary>
    private readonly ISerializerProvider _serializerProvider;

    public LocalWindowsAgentDeployer(
        AgentId agentId,
        AgentInstanceId instanceId,
        AgentType agentType,
        string hostName,
        EAgentTaskType taskType,
        AgentDeploymentConfig deploymentConfig,
        OneAgentHostServerConfig hostServerConfig,
        IAgentTaskManager agentTaskManager,
        IAgentUpdaterContract agentUpdater,
        IPathResolver pathResolver,
        ISerializerProvider serializerProvider,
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
        _hostServerConfig = hostServerConfig;
        _deploymentConfig = deploymentConfig;
        _agentUpdater = agentUpdater;
        _pathResolver = pathResolver;
        _serializerProvider = serializerProvider;
    }

    protected override Guid DoStart(StartAgentTaskDto taskSpec)
    {
        // The base starts the task first; if it throws, the updater is never called.
        var taskId = base.DoStart(taskSpec);

        var serializer = _serializerProvider.Current;
        // The serializer type is sent alongside the payload, naming the format of
        // SerializedParameters.
        var parameters = new ActivityParametersDto
        {
            Serializer = serializer.Type,
            SerializedParameters = serializer.Serialize(taskSpec.ActivityParameters)
        };

        // The hand-off happens only after the task id exists, and that id is what DoStart returns.
        _agentUpdater.StartUpdate(parameters);

        return taskId;
    }

    protected override TordeToActivityParameters PrepareActivity(Guid activityId, Guid agentTaskId)
    {
        var taskBuilderSpec = PrepareTaskBuilderSpec();
        // Build turns the spec into the activity parameters that PrepareActivity returns.
        var taskBuilder = new LocalWindowsAgentUpdateTaskBuilder(activityId, agentTaskId, taskBuilderSpec, _logger);
        var activity = taskBuilder.Build();

        return activity;
    }

    private LocalWindowsAgentUpdateSpec PrepareTaskBuilderSpec()
    {
        // The host endpoint pairs the host name with the host server's port and certificate
        // thumbprint.
        var agentSpec = new AgentSpec(
            _agentId,
            _instanceId,
            _agentType,
            new AgentHostSpec(_hostName, _hostServerConfig.Port, _hostServerConfig.CertificateThumbprint),
            null);
        var deploymentServiceSpec = PrepareDeploymentServiceSpec(_deploymentConfig);
        var dotNetInstallationSpec = PrepareDotNetInstallationSpec(_deploymentConfig);
        var agentMsiSpec = PrepareAgentMsiSpec(_deploymentConfig);
        return new LocalWindowsAgentUpdateSpec(
            agentSpec,
            deploymentServiceSpec,
            dotNetInstallationSpec,
            agentMsiSpec);
    }

    /// <summary>
    /// Returns a relative path from the resolver, whereas the remote deployer resolves absolute
    /// ones.
    /// </summary>
    protected override string GetFilePath(params string[] path) => _pathResolver.GetRelative(path);

    protected override DeploymentServiceSpec PrepareDeploymentServiceSpec(AgentDeploymentConfig deploymentConfig)
    {
        // A fixed service name and executable, an empty list, the configured deployment directory
        // and a signature check for the deployment service binary.
        return new(
            "MelneRioDeploymentSvc",
            [],
            deploymentConfig.DeploymentServiceDeploymentDirectory,
            "MelneRio.Agent.Deployment.Service.exe",
            GetSignatureVerificationSpec(CommonDeploymentConstants.DeploymentService));
    }
}
