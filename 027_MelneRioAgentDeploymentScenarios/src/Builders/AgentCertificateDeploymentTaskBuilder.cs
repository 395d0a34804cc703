/*
 * Builds the high-priority activity that creates a certificate for one agent instance, uploads it,
 * and then has the agent reconnect and waits for it. The store from the base class is extended
 * with the agent id, instance id, host name and connection-polling values. Every task below reads
 * those values by the same key names, so a key written in the store must match the key a task
 * reads. The whole task list is replaced here rather than extended, so the base class's generic
 * start and completion steps are not part of this activity.
 */
#nullable enable

using MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.Store;
using Cyleno.Deployment.Implementation.Tasks;
using Cyleno.Deployment.Implementation.TaskBuilders;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys.TaskParameterKeys;
using CylenoSentry.Sdk;
using CylenoSentry.Sdk.Indexing;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders
{
    [ExcludeFromCodeCoverage]
    public class AgentCertificateDeploymentTaskBuilder : AgentDeploymentTaskBuilderBase
    {
        private readonly AgentCertificateDeploymentSpec _spec;
        /// <summary>
        /// Shared key set whose names link the values written in GetTaskStore to the parameters
        /// read by the tasks in GetTaskList.
        /// </summary>
        private readonly AgentCertificateDeploymentKeys _keys = AgentCertificateDeploymentKeys.Instance;
        
        /// <summary>
        /// The agent id for the base class is read from the spec, so a null spec throws before the
        /// base constructor runs. The scenario becomes the activity's task type, and High becomes
        /// its queue priority.
        /// </summary>
        public AgentCertificateDeploymentTaskBuilder(
            Guid activityId,
            Guid agentTaskId,
            AgentCertificateDeploymentSpec spec) : base(DeploymentScenarios.DeployAgentCertificate, spec.AgentId, activityId, agentTaskId, Interface.Models.Deployment.PriorityDescriptor.High)
        {
            _spec = spec;
        }

        protected override ITaskSharedStore GetTaskStore()
        {
            // The ids are stored as the string form of their Value. The polling interval and
            // timeout are added through AddAgentConnectionPollingKeys, and WaitForAgentToConnect
            // later reads them.
            return base.GetTaskStore()
                .Add(_keys.AgentIdKey, _spec.AgentId.Value.ToString())
                .Add(_keys.AgentInstanceIdKey, _spec.InstanceId.Value.ToString())
                .Add(_keys.AgentHostNameKey, _spec.AgentHostName)
                .AddAgentConnectionPollingKeys(_keys.AgentConnectionPolling, _spec.AgentConnectionPolling);
        }
        
        protected override TaskList GetTaskList(ITaskSharedStore store)
        {
            // A new id is made each time the list is built, so every build hands the upload step a
            // different id.
            var uploadParams = new GuidHolder(Guid.NewGuid());
            
            // Two scopes nest here: the outer one holds certificate preparation, the upload scope,
            // and the reconnect and wait steps, while the inner one holds only the upload. If the
            // upload fails, the inner error list logs a disconnect message only when
            // IsAgentDisconnected is true. In both cases ThrowLastException passes the failure to
            // the outer error list, so reconnecting is reached only after a successful upload.
            return new TaskListBuilder()
                .Scope()
                .Log(
                    "Creating certificate for agent {0} instanceId {1}",
                    _keys.AgentIdKey,
                    _keys.AgentInstanceIdKey)
                .LogEvent(
                    LogKeys.Events.AgentCertificateDeploymentStarted,
                    LogKeys.Messages.AgentCertificateDeploymentStarted,
                    null)
                .PrepareAgentCertificate(
                    _keys.AgentIdKey,
                    _keys.AgentInstanceIdKey,
                    _keys.AgentHostNameKey,
                    _keys.CertificateKey,
                    null)
                .Scope()
                .Log(
                    "Uploading certificate for agent {0} instanceId {1}",
                    _keys.AgentIdKey,
                    _keys.AgentInstanceIdKey)
                .UploadAgentCertificate(
                    _keys.AgentInstanceIdKey,
                    _keys.CertificateKey,
                    uploadParams)
                .ErrorList()
                .IfTrue(CommonKeys.IsAgentDisconnected)
                .Log(
                    "Agent {0} instanceId {1} is disconnected",
                    _keys.AgentIdKey,
                    _keys.AgentInstanceIdKey)
                .BuildIf()
                .ThrowLastException()
                .BuildScope()
                .Log(
                    "Requesting agent {0} instanceId {1} to reconnect",
                    _keys.AgentIdKey,
                    _keys.AgentInstanceIdKey)
                .ReconnectAgent(
                    _keys.AgentInstanceIdKey,
                    null)
                .Log(
                    "Waiting for agent {0} instanceId {1} to reconnect",
                    _keys.AgentIdKey,
                    _keys.AgentInstanceIdKey)
                .WaitForAgentToConnect(
                    _keys.AgentInstanceIdKey,
                    _keys.AgentConnectionPolling.IntervalSecondsKey,
                    _keys.AgentConnectionPolling.TimeoutMinutesKey,
                    null)
                .LogEvent(
                    LogKeys.Events.AgentCertificateDeploymentCompleted,
                    LogKeys.Messages.AgentCertificateDeploymentCompleted,
                    null)
                .Log(
                    "Certificate has been deployed to agent {0} instanceId {1}",
                    _keys.AgentIdKey,
                    _keys.AgentInstanceIdKey)
                .FinishTask(null)
                .ErrorList()
                .LogTaskFailure(
                    TaskTypes.DeployAgentCertificate,
                    [CommonKeys.LastExceptionMessage])
                .LogError(
                    LogKeys.Events.AgentCertificateDeploymentFailed,
                    null)
                .HandleGenericError()
                .BuildScope()
                .BuildList();
        }

        /// <summary>
        /// Only the local transport is listed, unlike the Linux update builder, which also adds a
        /// remote transport.
        /// </summary>
        protected override IList<ExecutionTransportParameterDto> GetTransportParameters()
        {
            return new ExecutionTransportsBuilder()
                .AddLocalTransport()
                .Build();
        }
    }
}
