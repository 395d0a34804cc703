using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.AsyncTasks;

namespace Cyleno.Reporter.Shared.Interfaces.OneAgent
{
    /// <summary>
    /// OneAgent tasks repository
    /// </summary>
    public interface IOneAgentTasksRepository
    {
        /// <summary>
        /// Get result and delete
        /// </summary>
        /// <typeparam name="T">Response</typeparam>
        /// <param name="resultId">Resource id</param>
        /// <returns>result</returns>
        Task<T> ProcessAndDeleteAsync<T>(string resultId);

        /// <summary>
        /// Create the async task
        /// </summary>
        /// <typeparam name="TReq">Request</typeparam>
        /// <typeparam name="TResp">Response</typeparam>
        /// <param name="func">Function to execute</param>
        /// <param name="request">The request</param>
        /// <returns>task status with ID resource to return package</returns>
        Task<AsyncTaskStatus> CreateAsync<TReq, TResp>(Func<TReq, Task<TResp>> func, TReq request);
    }
}
