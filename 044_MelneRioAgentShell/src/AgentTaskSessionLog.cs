/*
 * Pairs one deployment session log line with the id of the agent it belongs to, for COM callers.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Shell
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F4940EB8-6E72-425F-B44D-8F5DACC70781")]
    public class AgentTaskSessionLog : IAgentTaskSessionLog
    {
        public Guid AgentId { get; set; }

        public DateTime LogDateTime { get; set; }
        public string Details { get; set; }

        public AgentTaskSessionLog()
        { }

        /// <summary>
        /// The DTO holds no agent id, so the caller supplies it separately and it is stored
        /// alongside the timestamp and details.
        /// </summary>
        public AgentTaskSessionLog(Guid agentId, DeploymentSessionLogDto other)
        {
            AgentId = agentId;
            LogDateTime = other.LogDateTime;
            Details = other.Details;
        }
    }
}
