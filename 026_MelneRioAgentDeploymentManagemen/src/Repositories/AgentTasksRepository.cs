/*
 * Thin layer over the agent task store. Queries pass straight through, Add builds a new task
 * record, and the two setters read the stored task, change its fields and write it back with
 * Update.
 */
using System;
using System.Collections.Generic;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models.AgentTasks;

namespace MelneRio.Agent.Deployment.Management.Repositories
{
    /// <inheritdoc />
    public class AgentTasksRepository : IAgentTasksRepository
    {
        private readonly IAgentTasksStore _store;

        /// <inheritdoc />
        public AgentTasksRepository(IAgentTasksStore store)
        {
            _store = store;
        }

        /// <inheritdoc />
        public IEnumerable<AgentTaskDto> List() => _store.List();

        /// <inheritdoc />
        public IEnumerable<AgentTaskDto> ListLatest(EAgentTaskType type) => _store.ListLatest(type);

        /// <inheritdoc />
        public AgentTaskDto Add(Guid agentTaskId, Guid agentId, Guid agentInstanceId, string hostName, Guid activityId, EAgentTaskType taskType)
        {
            // New tasks start as Running, stamped with the current UTC time, and the last argument
            // is left null.
            var agentTask = new AgentTaskDto(agentTaskId, agentId, agentInstanceId, hostName, activityId, taskType, EAgentTaskStatus.Running, DateTime.UtcNow, null);
            return _store.Add(agentTask);
        }

        /// <inheritdoc />
        public AgentTaskDto Get(Guid agentTaskId) => _store.Get(agentTaskId);

        /// <inheritdoc />
        public AgentTaskDto Find(Guid agentTaskId) => _store.Find(agentTaskId);

        /// <inheritdoc />
        public AgentTaskDto FindLatest(Guid? agentId, string agentHost, EAgentTaskType taskType) => _store.FindLatest(taskType, agentId, agentHost);

        /// <inheritdoc />
        public AgentTaskDto FindByActivityId(Guid activityId) => _store.FindByActivityId(activityId);

        /// <inheritdoc />
        public void SetStatus(Guid agentTaskId, EAgentTaskStatus status, string error = null, bool rebootRequired = false)
        {
            // SetStatus always overwrites Error and RebootRequired as well. For example,
            // SetStatus(id, Completed) clears an earlier error and resets the reboot flag to
            // false.
            var item = _store.Get(agentTaskId);
            item.Status = status;
            item.Error = error;
            item.RebootRequired = rebootRequired;

            _store.Update(item);
        }

        /// <inheritdoc />
        public void SetRebootRequired(Guid agentTaskId, bool rebootRequired)
        {
            var item = _store.Get(agentTaskId);
            // Only the reboot flag changes here; status and error keep their stored values.
            item.RebootRequired = rebootRequired;

            _store.Update(item);
        }
    }
}
