/*
 * Shared base for agent deployers: Start builds a task spec through PrepareDeploymentTask and
 * passes it to the overridable DoStart, which by default asks the task manager to start the task
 * and returns its id. Subclasses supply activity parameters and use the static helpers to build
 * signature or manifest verification specs whose failure message is derived from the software
 * name.
 */
using System;
using MelneRio.Agent.Deployment.Common;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;

namespace MelneRio.Agent.Host.AgentManagement.Deployment;

internal abstract partial class AgentDeployerBase : IAgentDeployer
{
    private readonly AgentId _agentId;
    private readonly AgentInstanceId _instanceId;
    private readonly string _hostName;

    private readonly IAgentTaskManager _agentTaskManager;
    private readonly EAgentTaskType _taskType;

    protected AgentDeployerBase(
        AgentId agentId,
        AgentInstanceId instanceId,
        string hostName,
        EAgentTaskType taskType,
        IAgentTaskManager agentTaskManager)
    {
        _agentId = agentId;
        _instanceId = instanceId;
        _hostName = hostName;

        _taskType = taskType;
        _agentTaskManager = agentTaskManager;
    }

    /// <summary>
    /// The spec is built before DoStart, so an override receives the finished spec and can replace
    /// how it is launched while keeping the same preparation.
    /// </summary>
    public Guid Start()
    {
        StartAgentTaskDto task = PrepareDeploymentTask();
        return DoStart(task);
    }

    protected virtual Guid DoStart(StartAgentTaskDto taskSpec)
    {
        return _agentTaskManager.StartTask(taskSpec).TaskId;
    }

    /// <summary>
    /// Each deployer produces activity parameters tied to both an activity id and the agent task
    /// id.
    /// </summary>
    protected abstract TordeToActivityParameters PrepareActivity(Guid activityId, Guid agentTaskId);

    protected static FileSignatureVerificationSpec GetSignatureVerificationSpec(
        CommonDeploymentConstants.RequiredSoftwareDescriptor descriptor)
    {
        return new FileSignatureVerificationSpec(
            descriptor.TrustedThumbprints,
            descriptor.RevocationOffline,
            GetSoftwareSignatureVerificationError(descriptor.Name));
    }

    protected static CylenoSentryManifestVerificationSpec GetCylenoSentryManifestVerificationSpec(
        string cylenoSentryManifestFile,
        CommonDeploymentConstants.RequiredSoftwareDescriptor descriptor)
    {
        return new CylenoSentryManifestVerificationSpec(
            cylenoSentryManifestFile,
            GetSoftwareSignatureVerificationError(descriptor.Name));
    }

    /// <summary>
    /// For a descriptor named X the message reads "Failed to verify X"; both verification specs use
    /// it, so a failure reports the same text either way.
    /// </summary>
    private static string GetSoftwareSignatureVerificationError(string softwareName) =>
        $"Failed to verify {softwareName}";
}
