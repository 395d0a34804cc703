/*
 * Builds the task sequence that installs a Linux agent on a remote machine through an updater
 * service. The constructor keeps a spec, GetTaskStore writes the spec's values into the shared
 * task store under names from a single key set, and AddDeploymentTasks chains steps that refer to
 * those same names. The chain generates a handshake token and setup config, removes an installed
 * current version, uploads and installs the bundle, polls the install session and waits for the
 * agent to connect. GetTransportParameters lists the transports the steps may run on.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.TaskBuilders;
using Cyleno.Deployment.Implementation.Tasks;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders
{
    /// <summary>
    /// Deployment task builder for Linux agent.
    /// </summary>
    public class RemoteLinuxAgentDeploymentTaskBuilder : AgentDeploymentTaskBuilderBase
    {
        /// <summary>
        /// Single key set naming the store entries that GetTaskStore fills and AddDeploymentTasks
        /// reads; both methods take names from this one instance, so the names line up.
        /// </summary>
        private readonly LinuxAgentRemoteInstallationKeys _keys = LinuxAgentRemoteInstallationKeys.Instance;

        private readonly ILogger _logger;
        /// <summary>
        /// Source of the stored values: GetTaskStore reads its Agent, HandshakeToken,
        /// IdentityService, UpdaterService, Bundle and AgentConnectionPollingSpec parts.
        /// </summary>
        private readonly RemoteLinuxAgentDeploymentSpec _spec;

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteLinuxAgentDeploymentTaskBuilder"/> class.
        /// </summary>
        public RemoteLinuxAgentDeploymentTaskBuilder(
            Guid activityId,
            Guid agentTaskId,
            RemoteLinuxAgentDeploymentSpec spec,
            ILogger logger)
            : base(
                DeploymentScenarios.InstallLinuxAgent,
                spec.Agent.Id,
                activityId,
                agentTaskId,
                PriorityDescriptor.Medium)
        {
            // spec must not be null, because the base constructor call reads spec.Agent.Id before
            // this body runs.
            _logger = logger;
            _spec = spec;
        }

        /// <inheritdoc cref="AgentDeploymentTaskBuilderBase.GetTaskStore"/>
        protected override ITaskSharedStore GetTaskStore()
        {
            // Starts from the base store and adds one group of entries for each spec part, each
            // call returning the store so the calls chain.
            return base.GetTaskStore()
                .AddAgentAttributeKeys(_keys.AgentAttributeKeys, _spec.Agent)
                .AddHandshakeTokenKeys(_spec.HandshakeToken)
                .AddRemoteIdentityServiceKeys(_keys.IdentityService, _spec.IdentityService)
                .AddRemoteUpdaterServiceKeys(_keys.UpdaterService, _spec.UpdaterService)
                .AddLinuxAgentPackageKeys(_keys.Package, _spec.Bundle)
                .AddAgentConnectionPollingKeys(_keys.AgentConnectionPollingKeys, _spec.AgentConnectionPollingSpec);
        }

        /// <inheritdoc cref="AgentDeploymentTaskBuilderBase.AddDeploymentTasks"/>
        protected override ScopeListBuilder<TaskListBuilder> AddDeploymentTasks(
            ScopeListBuilder<TaskListBuilder> builder)
        {
            // Passed both to the Wait before the install-session poll and to the Jump taken when
            // that session's evaluated result is false, tying the jump target to that Wait so the
            // poll repeats after another interval.
            var updateSessionCompleteMarker = new GuidHolder();
            // Same pairing for the uninstall session inside the installed-version branch: its Wait
            // and its Jump share this holder, so a false uninstall result leads back to that Wait.
            var deploymentValidationFailedMarker = new GuidHolder();
            // Local alias for the agent attribute keys, used for the agent id, instance id, type,
            // version and host entries below.
            var agentAttributes = _keys.AgentAttributeKeys;

            // Each BuildIf closes the most recent open If, so the two BuildIf calls after the
            // uninstall Jump close first the IfFalse and then the IfTrue; moving either changes
            // which steps are conditional. For example, when CurrentVersionInstalledKey is true,
            // the uninstall session starts under UninstallSessionId and is polled, and its logs
            // are written before its expression decides whether to jump back. When it is false,
            // the whole block is skipped and flow goes straight to uploading the bundle. The
            // uninstall and install sessions use separate session id, log record, last record id
            // and result keys, so one poll's state does not carry into the other.
            return builder
                .Log("Installing Linux agent {0}", agentAttributes.AgentIdKey)
                .Log("Preparing deployment bundle..")
                .GenerateHandshakeToken(
                    agentAttributes.AgentHostKeys.NameKey,
                    agentAttributes.AgentHostKeys.PortKey,
                    agentAttributes.AgentHostKeys.CertificateThumbprintKey,
                    "HandshakeTokenLifetimeHoursKey",
                    "HandshakeTokenKey")
                .GenerateAgentSetupConfig(
                    agentAttributes.AgentIdKey,
                    agentAttributes.InstanceIdKey,
                    agentAttributes.AgentTypeKey,
                    "HandshakeTokenKey",
                    _keys.Package.AgentSetupConfig)
                .ValidateCurrentVersionInstalled(
                    _keys.IdentityService.Url,
                    _keys.IdentityService.CertificateThumbprint,
                    _keys.UpdaterService.Url,
                    _keys.UpdaterService.CertificateThumbprint,
                    _keys.IdentityService.UserName,
                    _keys.IdentityService.Password,
                    _keys.UpdaterService.PackageId,
                    agentAttributes.AgentPackageVersionKey,
                    agentAttributes.CurrentVersionInstalledKey)
                .IfTrue(agentAttributes.CurrentVersionInstalledKey)
                    .UninstallUpdaterBundle(
                        _keys.IdentityService.Url,
                        _keys.IdentityService.CertificateThumbprint,
                        _keys.UpdaterService.Url,
                        _keys.UpdaterService.CertificateThumbprint,
                        _keys.IdentityService.UserName,
                        _keys.IdentityService.Password,
                        _keys.UpdaterService.PackageId,
                        _keys.UpdaterService.UninstallSessionId)
                    .Wait(_keys.UpdaterService.SessionLogPollInterval, deploymentValidationFailedMarker)
                    .PollUpdaterSession(
                        _keys.IdentityService.Url,
                        _keys.IdentityService.CertificateThumbprint,
                        _keys.UpdaterService.Url,
                        _keys.UpdaterService.CertificateThumbprint,
                        _keys.IdentityService.UserName,
                        _keys.IdentityService.Password,
                        _keys.UpdaterService.UninstallSessionId,
                        _keys.UpdaterService.UninstallSessionLogRecords,
                        _keys.UpdaterService.UninstallSessionLastLogRecordId,
                        _keys.UpdaterService.UninstallSessionResult)
                    .LogUpdaterSessionLogs(_keys.UpdaterService.UninstallSessionLogRecords)
                    .EvaluateExpression(
                        _keys.UpdaterService.UninstallSessionResultEvaluationExpression,
                        "CommonKeys.Bool.Type",
                        _keys.UpdaterService.UninstallSessionResultEvaluationExpressionResult)
                    .IfFalse(_keys.UpdaterService.UninstallSessionResultEvaluationExpressionResult)
                        .Jump(deploymentValidationFailedMarker)
                    .BuildIf()
                .BuildIf()
                .PrepareAndUploadUpdaterBundleForServer(
                    _keys.IdentityService.Url,
                    _keys.IdentityService.CertificateThumbprint,
                    _keys.UpdaterService.Url,
                    _keys.UpdaterService.CertificateThumbprint,
                    _keys.IdentityService.UserName,
                    _keys.IdentityService.Password,
                    _keys.Package.AgentSetupConfig,
                    _keys.Package.BundleSpec,
                    _keys.UpdaterService.PackageId)
                .InstallUpdaterBundle(
                    _keys.IdentityService.Url,
                    _keys.IdentityService.CertificateThumbprint,
                    _keys.UpdaterService.Url,
                    _keys.UpdaterService.CertificateThumbprint,
                    _keys.IdentityService.UserName,
                    _keys.IdentityService.Password,
                    _keys.UpdaterService.PackageId,
                    _keys.UpdaterService.SessionId)
                .Wait(_keys.UpdaterService.SessionLogPollInterval, updateSessionCompleteMarker)
                .PollUpdaterSession(
                    _keys.IdentityService.Url,
                    _keys.IdentityService.CertificateThumbprint,
                    _keys.UpdaterService.Url,
                    _keys.UpdaterService.CertificateThumbprint,
                    _keys.IdentityService.UserName,
                    _keys.IdentityService.Password,
                    _keys.UpdaterService.SessionId,
                    _keys.UpdaterService.SessionLogRecords,
                    _keys.UpdaterService.SessionLastLogRecordId,
                    _keys.UpdaterService.SessionResult)
                .LogUpdaterSessionLogs(_keys.UpdaterService.SessionLogRecords)
                .EvaluateExpression(
                    _keys.UpdaterService.SessionResultEvaluationExpression,
                    "CommonKeys.Bool.Type",
                    _keys.UpdaterService.SessionResultEvaluationExpressionResult)
                .IfFalse(_keys.UpdaterService.SessionResultEvaluationExpressionResult)
                    .Jump(updateSessionCompleteMarker)
                .BuildIf()
                .WaitForAgentToConnect(
                    agentAttributes.InstanceIdKey,
                    _keys.AgentConnectionPollingKeys.IntervalSecondsKey,
                    _keys.AgentConnectionPollingKeys.TimeoutMinutesKey)
                .Log("The Linux agent {0} installation is complete", agentAttributes.AgentIdKey);
        }

        /// <inheritdoc cref="AgentDeploymentTaskBuilderBase.GetTransportParameters"/>
        protected override IList<ExecutionTransportParameterDto> GetTransportParameters()
        {
            // Lists the local transport alongside the remote server transport type, and Build
            // turns them into the parameter list this override returns.
            return new ExecutionTransportsBuilder()
                .AddLocalTransport()
                .AddTransport(RemoteDeploymentTransportForServer.Type)
                .Build();
        }
    }
}
