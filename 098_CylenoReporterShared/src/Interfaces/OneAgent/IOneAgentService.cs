using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Infos.OneAgents;

namespace Cyleno.Reporter.Shared.Interfaces.OneAgent
{
    /// <summary>
    /// OneAgent service interface
    /// </summary>
    public interface IOneAgentService
    {
        /// <summary>
        /// Сreates the task of getting the agent installer package
        /// </summary>
        /// <param name="request">Package request</param>
        /// <returns>task status with ID resource to return package</returns>
        Task<AsyncTaskStatus> CreateSetupPackageTaskAsync(AgentSetupPackageRequest request);

        /// <summary>
        /// Get status of task
        /// </summary>
        /// <param name="taskId">ID task</param>
        /// <returns>task status with ID resource to return package</returns>
        Task<AsyncTaskStatus> GetSetupPackageStatusAsync(Guid taskId);

        /// <summary>
        /// Get agent installation package
        /// </summary>
        /// <param name="resultId">Resource id</param>
        /// <returns> Agent installation package </returns>
        Task<AgentSetupPackageInfo> GetSetupPackageAsync(string resultId);

        /// <summary>
        /// Сreates the task of agent logs
        /// </summary>
        /// <param name="request">Logs request</param>
        /// <returns> task status </returns>
        Task<AsyncTaskStatus> CreateLogsTaskAsync(AgentLogsRequest request);

        /// <summary>
        /// Get status of logs task
        /// </summary>
        /// <param name="taskId">ID task</param>
        /// <returns>task status</returns>
        Task<AsyncTaskStatus> GetLogsStatusAsync(Guid taskId);

        /// <summary>
        /// Get agent logs
        /// </summary>
        /// <param name="resultId">Resource id</param>
        /// <returns> Agent logs </returns>
        Task<AgentLogsInfo> GetLogsAsync(string resultId);
    }
}
