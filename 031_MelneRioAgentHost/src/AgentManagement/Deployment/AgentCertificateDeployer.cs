/*
 * Builds and starts the certificate deployment task for one agent instance on a given host. The
 * base deployer's start produces the task id, and this class then stores the activity parameters
 * that came with the task spec. When the activity is prepared, the stored agent identity and host
 * are combined with connection polling settings from the deployment config into a spec. That spec
 * is handed to the certificate deployment task builder.
 */
using Cyleno.Deployment.Abstract;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Host.AgentManagement.Deployment;

internal class AgentCertificateDeployer : AgentDeployerBase
{
    private readonly AgentId _agentId;
    private readonly AgentInstanceId _instanceId;
    private readonly string _hostName;
    private readonly IActivityParameterRepository _activityParameterRepository;
    private readonly AgentDeploymentConfig _deploymentConfig;

    public AgentCertificateDeployer(
        AgentId agentId,
        AgentInstanceId instanceId,
        string hostName,
        EAgentTaskType taskType,
        IAgentTaskManager agentTaskManager,
        AgentDeploymentConfig deploymentConfig,
        IActivityParameterRepository activityParameterRepository)
        : base(agentId, instanceId, hostName, taskType, agentTaskManager)
    {
        _agentId = agentId;
        _instanceId = instanceId;
        _hostName = hostName;
        _deploymentConfig = deploymentConfig;
        _activityParameterRepository = activityParameterRepository;
    }

    /// <summary>
    /// Runs the base start first, so the returned task id exists before the activity parameters
    /// from the same spec are added to the repository.
    /// </summary>
    protected override Guid DoStart(StartAgentTaskDto taskSpec)
    {
        var taskId = base.DoStart(taskSpec);

        _activityParameterRepository.Add(taskSpec.ActivityParameters);

        return taskId;
    }

    /// <summary>
    /// Builds the activity from a spec rebuilt on each call from the stored agent id, instance id,
    /// host and current config values.
    /// </summary>
    protected override TordeToActivityParameters PrepareActivity(Guid activityId, Guid agentTaskId)
    {
        var spec = PrepareSpec();

        var activity = new AgentCertificateDeploymentTaskBuilder(activityId, agentTaskId, spec).Build();
        return activity;
    }

    private AgentCertificateDeploymentSpec PrepareSpec()
    {
        var spec = new AgentCertificateDeploymentSpec(
            _agentId,
            _instanceId,
            _hostName,
            PrepareAgentConnectionPollingSpec(_deploymentConfig));

        return spec;
    }

    /// <summary>
    /// Keeps the config's units as they are: the interval stays in seconds and the timeout in
    /// minutes.
    /// </summary>
    private AgentConnectionPollingSpec PrepareAgentConnectionPollingSpec(AgentDeploymentConfig deploymentConfig)
    {
        return new AgentConnectionPollingSpec(
            deploymentConfig.AgentConnectionPollingIntervalSeconds,
            deploymentConfig.AgentConnectionPollingTimeoutMinutes);
    }
}
