/*
 * Copies an agent task DTO into a mutable COM-facing object. Enum-typed task type and status are
 * stored as plain ints.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.Agent.Interface.Models.AgentTasks;

namespace MelneRio.Agent.Shell
{
    /// <summary>
    /// Every property has a public setter, so an instance can be filled field by field after the
    /// parameterless constructor, or all at once from a DTO.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("39E1720D-3639-4A72-A638-549E4A3F0A40")]
    public class AgentTask : IAgentTask
    {
        public Guid TaskId { get; set; }

        public Guid AgentId { get; set; }
        public string AgentHostName { get; set; }
        public Guid ActivityId { get; set; }

        public int Type { get; set; }
        public int Status { get; set; }
        public DateTime CreationTime { get; set; }
        public string Error { get; set; }

        public AgentTask()
        { }

        public AgentTask(AgentTaskDto other)
        {
            TaskId = other.TaskId;
            AgentId = other.AgentId;
            AgentHostName = other.AgentHostName;
            ActivityId = other.ActivityId;

            // The enums are cast to int here. The numeric values therefore follow the enum
            // definitions, and reordering those enums would change what callers receive.
            Type = (int)other.Type;
            Status = (int)other.Status;
            CreationTime = other.CreationTime;
            Error = other.Error;
        }
    }
}
