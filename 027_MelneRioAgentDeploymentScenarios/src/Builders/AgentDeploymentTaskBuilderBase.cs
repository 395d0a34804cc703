/*
 * Holds the recipe every agent deployment builder follows to produce an activity ready to queue.
 * Build creates the task store, derives the task list from it, gathers the transports, and packs
 * all three into one activity DTO. Subclasses add their own store values and either insert steps
 * through AddDeploymentTasks or replace the whole list, and each must name its transports. The
 * base store carries the common, event, message and error keys that the generic logging and error
 * steps read.
 */
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;
using CylenoSentry.Sdk.Loggers;
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.Store;
using Cyleno.Deployment.Implementation.Tasks;
using Cyleno.Deployment.Implementation.TaskBuilders;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Deployment;
using MelneRio.Agent.Interface.Models.AgentTasks;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders
{
    public abstract class AgentDeploymentTaskBuilderBase : IDeploymentBuilder
    {
        private readonly AgentId _agentId;
        private readonly Guid _activityId;
        private readonly Guid _agentTaskId;
        private readonly DeploymentScenarios _scenario;
        private readonly PriorityDescriptor _priority;

        protected AgentDeploymentTaskBuilderBase(DeploymentScenarios scenario, AgentId agentId, Guid activityId, Guid agentTaskId, PriorityDescriptor priority)
        {
            _agentId = agentId;
            _activityId = activityId;
            _agentTaskId = agentTaskId;
            _scenario = scenario;
            _priority = priority;
        }

        /// <summary>
        /// The activity, ready to be queued: its scenario is the task type, its priority level the queue's.
        /// </summary>
        public TordeToActivityParameters Build()
        {
            // The agent id is passed as the string form of its Value and the scenario enum as its
            // integer. The remaining two arguments are constants for every builder.
            return new TordeToActivityParameters(_agentId.Value.ToString(), _activityId, GetActivityDto(), _agentTaskId,
                (int)_scenario, string.Empty, 1, _priority.Priority);
        }

        private ActivityDto GetActivityDto()
        {
            // The store is built first because GetTaskList receives it, so a subclass override of
            // GetTaskStore always runs before its GetTaskList.
            var store = GetTaskStore();
            var list = GetTaskList(store);
            var transportParams = GetTransportParameters();

            var dto = DeploymentDtoFactory.CreateActivity(store, list, transportParams);
            
            return dto;
        }

        protected virtual ITaskSharedStore GetTaskStore()
        {
            return new TaskSharedStore()
                .AddCommonKeys()
                .AddAgentDeploymentEventKeys()
                .AddAgentDeploymentEventMessageKeys()
                .AddAgentDeploymentErrorKeys();
        }

        /// <summary>
        /// In the default list, any inserted steps run between the started and completed events. A
        /// failure in any of them reaches the single error list, which logs it against the generic
        /// AgentDeployment task type. The store argument is not read here.
        /// </summary>
        protected virtual TaskList GetTaskList(ITaskSharedStore store)
        {
            var builder = new TaskListBuilder()
                .Scope()
                .Log($"Agent {_agentId} deployment started ")
                .LogEvent(
                    LogKeys.Events.AgentDeploymentStartedKey,
                    LogKeys.Messages.AgentDeploymentStarted,
                    null);
            
            builder = AddDeploymentTasks(builder);
            
            builder = builder
                .LogEvent(
                    LogKeys.Events.AgentDeploymentCompletedKey,
                    LogKeys.Messages.AgentDeploymentCompletedKey,
                    null)
                .Log($"Agent {_agentId} deployment is complete")
                .FinishTask(null);
            
            return builder
                .ErrorList()
                .Log($"Agent {_agentId} deployment failed")
                .LogTaskFailure(TaskTypes.AgentDeployment, [CommonKeys.LastExceptionMessage])
                .HandleGenericError()
                .BuildScope()
                .BuildList();
        }

        /// <summary>
        /// Returns the builder unchanged, so a subclass that overrides neither this nor GetTaskList
        /// gets only the start, completion and error steps.
        /// </summary>
        protected virtual ScopeListBuilder<TaskListBuilder> AddDeploymentTasks(ScopeListBuilder<TaskListBuilder> taskListBuilder)
        {
            return taskListBuilder;
        }
        
        protected abstract IList<ExecutionTransportParameterDto> GetTransportParameters();
    }
}
