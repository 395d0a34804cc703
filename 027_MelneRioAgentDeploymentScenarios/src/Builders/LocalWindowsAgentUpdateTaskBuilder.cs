/*
 * Builds the task list that updates a Windows agent from a downloaded installer package, with the
 * base builder calling three overrides. GetTaskStore fills the shared store with spec values under
 * installer-specific keys. AddDeploymentTasks chains tasks that take those keys as arguments, and
 * GetTransportParameters lists the transports those tasks name. The installer path key is handed
 * to the download step as an output slot and then read by the signature check, the update and the
 * cleanup. Renaming a key in one place therefore means changing it in the other as well.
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

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders
{
    public class LocalWindowsAgentUpdateTaskBuilder : AgentDeploymentTaskBuilderBase
    {
        private readonly ILogger _logger;
        private readonly WindowsAgentLocalInstallationKeys _keys;
        private readonly LocalWindowsAgentUpdateSpec _spec;

        /// <summary>
        /// spec.Agent.Id is read before the body runs, so spec and its Agent must be non-null. The
        /// scenario constant and the Medium priority are fixed for every instance.
        /// </summary>
        public LocalWindowsAgentUpdateTaskBuilder(Guid activityId, Guid agentTaskId, LocalWindowsAgentUpdateSpec spec, ILogger logger)
            : base(DeploymentScenarios.UpdateWindowsAgentV13, spec.Agent.Id, activityId, agentTaskId, PriorityDescriptor.Medium)
        {
            _logger = logger;
            _spec = spec;

            // The key set is a shared singleton, so all instances use identical key names and
            // differ only in the values that GetTaskStore stores under them.
            _keys = WindowsAgentLocalInstallationKeys.Instance;
        }

        /// <inheritdoc />
        protected override ITaskSharedStore GetTaskStore()
        {
            // The last call registers the installer keys together with _spec.AgentMsi. The
            // download, signature check and update steps in AddDeploymentTasks reference these
            // same keys, so their file names and target directory come from this spec.
            return base.GetTaskStore()
                .AddDeploymentServiceRemoteInstallKeys(_spec.DeploymentService)
                .AddDotNetCoreExitCodeKeys()
                .AddDotNetCoreLocalInstallationKeys(DotNetKeys.DotNetCoreRuntimeKeys, _spec.DotNetSpec.DotNetCore)
                .AddAspNetCoreLocalInstallationKeys(DotNetKeys.AspNetCoreRuntimeKeys, _spec.DotNetSpec.AspNetCore)
                .AddAgentAttributeKeys(_keys.AgentAttributeKeys, _spec.Agent)
                .AddLocalAgentMsiKeys(_keys.AgentMsiKeys, _spec.AgentMsi);
        }

        /// <inheritdoc />
        protected override ScopeListBuilder<TaskListBuilder> AddDeploymentTasks(ScopeListBuilder<TaskListBuilder> builder)
        {
            var rebootKeyStore = new GuidHolder();
            var deploymentServicePatchedKeyStore = new GuidHolder();
            var keys = _keys.AgentAttributeKeys;
            var deploymentServiceKeys = DeploymentServiceKeys.Instance;

            // The installer is fetched with DownloadAgentMsiFromServer, which takes no transport
            // argument, while the manifest is fetched over the remote Windows agent transport. The
            // signature check needs both paths before UpdateAgentFromMsi runs, so the order of
            // these steps must be kept. Both deletions use FailedToRemoveMsiFileError as their
            // error key, and they are listed again after ErrorList(), so cleanup is declared for
            // both branches.
            return builder
                .WaitRebootIfRequired(false, LogKeys.Events.RebootKey, rebootKeyStore)
                .DeleteDeploymentServiceIfExists(RemoteDeploymentTransportForWindowsAgent.Type)
                .CopyDeploymentServiceFilesFromAgentDirectoryToAdminSharedDirectory()
                .InstallDotNetLocallyIfNeeded()
                .DownloadAgentMsiFromServer(
                    _keys.AgentMsiKeys.AgentMsiFileNameKey,
                    _keys.AgentMsiKeys.TargetDirectoryKey,
                    _keys.AgentMsiKeys.PathToDownloadedMsiKey)
                .DownloadFile(
                    RemoteDeploymentTransportForWindowsAgent.Type,
                    _keys.AgentMsiKeys.AgentMsiManifestFileNameKey,
                    _keys.AgentMsiKeys.TargetDirectoryKey,
                    _keys.AgentMsiKeys.PathToDownloadedMsiManifestKey)
                .Scope()
                .VerifyCylenoSentrySignatureRemotely(
                    RemoteDeploymentTransportForWindowsAgent.Type,
                    _keys.AgentMsiKeys.PathToDownloadedMsiKey,
                    _keys.AgentMsiKeys.PathToDownloadedMsiManifestKey,
                    _keys.AgentMsiKeys.SignatureCheckResult,
                    _keys.AgentMsiKeys.SignatureCheckFailedError)
                .UpdateAgentFromMsi(
                    RemoteDeploymentTransportForWindowsAgent.Type,
                    _keys.AgentMsiKeys.PathToDownloadedMsiKey,
                    keys.AgentIdKey,
                    keys.InstanceIdKey,
                    keys.AgentHostKeys.NameKey,
                    keys.AgentHostKeys.PortKey)
                .DeleteFileSafe(
                    _keys.AgentMsiKeys.PathToDownloadedMsiKey,
                    _keys.AgentMsiKeys.FailedToRemoveMsiFileError)
                .DeleteFileSafe(
                    _keys.AgentMsiKeys.PathToDownloadedMsiManifestKey,
                    _keys.AgentMsiKeys.FailedToRemoveMsiFileError)
                .ErrorList()
                .DeleteFileSafe(
                    _keys.AgentMsiKeys.PathToDownloadedMsiKey,
                    _keys.AgentMsiKeys.FailedToRemoveMsiFileError)
                .DeleteFileSafe(
                    _keys.AgentMsiKeys.PathToDownloadedMsiManifestKey,
                    _keys.AgentMsiKeys.FailedToRemoveMsiFileError)
                .BuildScope();
        }

        /// <inheritdoc />
        protected override IList<ExecutionTransportParameterDto> GetTransportParameters()
        {
            // The local transport and the remote Windows agent transport are listed here because
            // the service removal, manifest download, signature check and update steps above name
            // RemoteDeploymentTransportForWindowsAgent.Type.
            return new ExecutionTransportsBuilder()
                .AddLocalTransport()
                .AddTransport(RemoteDeploymentTransportForWindowsAgent.Type)
                .Build();
        }
    }
}
