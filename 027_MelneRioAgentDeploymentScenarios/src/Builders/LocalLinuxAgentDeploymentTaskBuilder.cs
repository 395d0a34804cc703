/*
 * Builds the medium-priority activity that updates a Linux agent through the updater service. The
 * store receives the agent attributes, identity and updater service settings, and package values
 * from the spec. The inserted steps pass data to one another through those keys: the setup config
 * feeds the bundle, the package id links upload and install, and the session id links install and
 * polling. After install, the steps wait, poll the updater session, log its records and evaluate a
 * result expression, looping back to the wait until the expression is true. Both the local and a
 * remote Linux transport are listed.
 */
#nullable enable
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.Tasks;
using Cyleno.Deployment.Implementation.TaskBuilders;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;
using MelneRio.Agent.Interface.Models.Deployment;
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders
{
    public class LocalLinuxAgentDeploymentTaskBuilder : AgentDeploymentTaskBuilderBase
    {
        private readonly LocalLinuxAgentDeploymentSpec _spec;
        private readonly ILogger _logger;
        private readonly LinuxAgentLocalInstallationKeys _keys = LinuxAgentLocalInstallationKeys.Instance;
        
        public LocalLinuxAgentDeploymentTaskBuilder(
            Guid activityId,
            Guid agentTaskId,
            LocalLinuxAgentDeploymentSpec spec,
            ILogger logger) : base(DeploymentScenarios.UpdateLinuxAgent, spec.Agent.Id, activityId, agentTaskId, PriorityDescriptor.Medium)
        {
            _logger = logger;
            _spec = spec;
        }
        
        protected override ITaskSharedStore GetTaskStore()
        {
            // Each helper writes one group of spec values under its own key set. The key objects
            // passed here must be the same ones that the steps in AddDeploymentTasks read.
            return base.GetTaskStore()
                .AddAgentAttributeKeys(_keys.AgentAttributeKeys, _spec.Agent)
                .AddLocalIdentityServiceKeys(_keys.IdentityService, _spec.IdentityService)
                .AddLocalUpdaterServiceKeys(_keys.UpdaterService, _spec.UpdaterService)
                .AddLinuxAgentPackageKeys(_keys.Package, _spec.Bundle);
        }

        protected override ScopeListBuilder<TaskListBuilder> AddDeploymentTasks(ScopeListBuilder<TaskListBuilder> builder)
        {
            // Constructed without a value and shared by Wait and Jump below. Because the jump
            // targets this holder, a false evaluation sends control back to the wait step and the
            // poll repeats.
            var uploadResult = new GuidHolder();

            var agentKeys = _keys.AgentAttributeKeys;

            // These steps run after the base class's start event. First the setup config is
            // generated into the package's config key, then the bundle is built and uploaded, then
            // it is installed to start a session, and then the polling loop runs. Each poll uses
            // the session id and fills the log records, last record id and result keys, which
            // LogUpdaterSessionLogs and EvaluateExpression then read.
            return builder
                .Log("Updating Linux agent {0}", agentKeys.AgentIdKey)
                .Log("Preparing deployment bundle..")
                .GenerateAgentSetupConfig(
                    agentKeys.AgentIdKey,
                    agentKeys.InstanceIdKey,
                    agentKeys.AgentTypeKey,
                    nameof(agentKeys.HandshakeTokenKey),
                    _keys.Package.AgentSetupConfig)
                .PrepareAndUploadUpdaterBundleForAgent(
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
                .Wait(
                    _keys.UpdaterService.SessionLogPollInterval,
                    uploadResult)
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
                .LogUpdaterSessionLogs(
                    _keys.UpdaterService.SessionLogRecords)
                
                .EvaluateExpression(
                    _keys.UpdaterService.SessionResultEvaluationExpression,
                    "CommonKeys.Bool.Type",
                    _keys.UpdaterService.SessionResultEvaluationExpressionResult)
                .IfFalse(_keys.UpdaterService.SessionResultEvaluationExpressionResult)
                .Jump(uploadResult)
                .BuildIf();
        }

        /// <summary>
        /// Besides the local transport, the remote Linux transport type is added, which the
        /// certificate builder does not list.
        /// </summary>
        protected override IList<ExecutionTransportParameterDto> GetTransportParameters()
        {
            return new ExecutionTransportsBuilder()
                .AddLocalTransport()
                .AddTransport(RemoteDeploymentTransportForLinuxAgent.Type)
                .Build();
        }
    }
}
