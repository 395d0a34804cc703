/*
 * Extends the base activity parameters with the agent task id and a priority number.
 */
using System;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Dto;

namespace MelneRio.Agent.Interface.Models.AgentTasks
{
    [Serializable]
    public class TordeToActivityParameters : ActivityParameters
    {
        /// <summary>
        /// taskId is passed to the base before taskType, unlike its last position here, and
        /// defaults to 0.
        /// </summary>
        public TordeToActivityParameters(string agentId, Guid activityGuid, ActivityDto? activityDto, Guid agentTaskId, int taskType, string taskTypeExtensionId, int engineVersion, int priority, int taskId = 0)
            : base(agentId, activityGuid, activityDto, taskId, taskType, taskTypeExtensionId, engineVersion)
        {
            AgentTaskId = agentTaskId;
            // Stored as a raw int. Only 1, 2 and 3 match a PriorityDescriptor.
            Priority = priority;
        }

        public Guid AgentTaskId { get; }

        public int Priority { get; }
    }
}
