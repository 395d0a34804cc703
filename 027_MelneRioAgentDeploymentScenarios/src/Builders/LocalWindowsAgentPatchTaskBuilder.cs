/*
 * Builds the task list that patches a Windows agent from a downloaded patch package, with the base
 * builder calling three overrides. GetTaskStore fills the shared store with values from the spec,
 * each under a named key. AddDeploymentTasks lays out tasks that take those same keys as
 * arguments. GetTransportParameters lists the transports that those tasks name. Some keys, such as
 * the downloaded package path, are passed to one task as an output slot and to later tasks as an
 * input, so the store keys and the task arguments must stay in step.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.TaskBuilders;
using Cyleno.Deployment.Implementation.Tasks;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders;

public class LocalWindowsAgentPatchTaskBuilder : AgentDeploymentTaskBuilderBase
{
    private readonly ILogger _logger;
    private readonly WindowsAgentLocalPatchKeys _keys;
    private readonly LocalWindowsAgentPatchSpec _spec;

    /// <summary>
    /// The base also receives spec.Agent.Id, so spec and its Agent must be non-null when the
    /// builder is constructed; the priority is fixed at Medium.
    /// </summary>
    public LocalWindowsAgentPatchTaskBuilder(Guid activityId, Guid agentTaskId, LocalWindowsAgentPatchSpec spec, ILogger logger)
        : base(DeploymentScenarios.UpdateWindowsAgentV13, spec.Agent.Id, activityId, agentTaskId, PriorityDescriptor.Medium)
    {
        _logger = logger;
        _spec = spec;

        // Key names come from a shared singleton instance, so every builder of this type uses the
        // same key set; only the values stored under them differ per spec.
        _keys = WindowsAgentLocalPatchKeys.Instance;
    }

    /// <inheritdoc />
    protected override ITaskSharedStore GetTaskStore()
    {
        // Each Add call registers a group of keys together with the matching part of the spec. The
        // agent attribute and package keys come from _keys, so the agent id, instance id, host
        // name, port and package file names read in AddDeploymentTasks resolve to this spec's
        // values.
        return base.GetTaskStore()
            .AddDeploymentServiceRemoteInstallKeys(_spec.DeploymentService)
            .AddDotNetCoreExitCodeKeys()
            .AddDotNetCoreLocalInstallationKeys(DotNetKeys.DotNetCoreRuntimeKeys, _spec.DotNetSpec.DotNetCore)
            .AddAspNetCoreLocalInstallationKeys(DotNetKeys.AspNetCoreRuntimeKeys, _spec.DotNetSpec.AspNetCore)
            .AddAgentAttributeKeys(_keys.AgentAttributeKeys, _spec.Agent)
            .AddLocalAgentMspKeys(_keys.AgentMspKeys, _spec.AgentMsp);
    }

    /// <inheritdoc />
    protected override ScopeListBuilder<TaskListBuilder> AddDeploymentTasks(ScopeListBuilder<TaskListBuilder> builder)
    {
        var rebootKeyStore = new GuidHolder();
        var deploymentServicePatchedKeyStore = new GuidHolder();
        var keys = _keys.AgentAttributeKeys;
        var deploymentServiceKeys = DeploymentServiceKeys.Instance;

        // The patch step comes only after the old deployment service is deleted, its files are
        // copied, .NET is installed if needed and both the package and its manifest are
        // downloaded. The signature check inside the scope reads both download paths, so both
        // downloads must come first. The same two file deletions are listed both before and after
        // ErrorList(), so the package and manifest cleanup is declared for both branches.
        return builder
            .WaitRebootIfRequired(false, LogKeys.Events.RebootKey, rebootKeyStore)
            .DeleteDeploymentServiceIfExists(RemoteDeploymentTransportForWindowsAgent.Type)
            .CopyDeploymentServiceFilesFromAgentDirectoryToAdminSharedDirectory()
            .InstallDotNetLocallyIfNeeded()
            .DownloadFile(
                RemoteDeploymentTransportForWindowsAgent.Type,
                _keys.AgentMspKeys.AgentMspFileNameKey,
                _keys.AgentMspKeys.TargetDirectoryKey,
                _keys.AgentMspKeys.PathToDownloadedMspKey)
            .DownloadFile(
                RemoteDeploymentTransportForWindowsAgent.Type,
                _keys.AgentMspKeys.AgentMspManifestFileNameKey,
                _keys.AgentMspKeys.TargetDirectoryKey,
                _keys.AgentMspKeys.PathToDownloadedMspManifestKey)
            .Scope()
            .VerifyCylenoSentrySignatureRemotely(
                RemoteDeploymentTransportForWindowsAgent.Type,
                _keys.AgentMspKeys.PathToDownloadedMspKey,
                _keys.AgentMspKeys.PathToDownloadedMspManifestKey,
                _keys.AgentMspKeys.SignatureCheckResult,
                _keys.AgentMspKeys.SignatureCheckFailedError)
            .PatchAgentFromMsp(
                RemoteDeploymentTransportForWindowsAgent.Type,
                _keys.AgentMspKeys.PathToDownloadedMspKey,
                keys.AgentIdKey,
                keys.InstanceIdKey,
                keys.AgentHostKeys.NameKey,
                keys.AgentHostKeys.PortKey)
            .DeleteFileSafe(
                _keys.AgentMspKeys.PathToDownloadedMspKey,
                _keys.AgentMspKeys.FailedToRemoveMspFileError)
            .DeleteFileSafe(
                _keys.AgentMspKeys.PathToDownloadedMspManifestKey,
                _keys.AgentMspKeys.FailedToRemoveMspManifestFileError)
            .ErrorList()
            .DeleteFileSafe(
                _keys.AgentMspKeys.PathToDownloadedMspKey,
                _keys.AgentMspKeys.FailedToRemoveMspFileError)
            .DeleteFileSafe(
                _keys.AgentMspKeys.PathToDownloadedMspManifestKey,
                _keys.AgentMspKeys.FailedToRemoveMspManifestFileError)
            .BuildScope();
    }

    /// <inheritdoc />
    protected override IList<ExecutionTransportParameterDto> GetTransportParameters()
    {
        // Both the local transport and the remote Windows agent transport are listed because the
        // task chain names RemoteDeploymentTransportForWindowsAgent.Type for service removal, file
        // download, signature check and patching.
        return new ExecutionTransportsBuilder()
            .AddLocalTransport()
            .AddTransport(RemoteDeploymentTransportForWindowsAgent.Type)
            .Build();
    }
}
