using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks;

/// <summary>
/// Provides operation for execution job.
/// </summary>
/// <remarks>
/// Job describes specific steps to complete in a task. Task can execute one or more jobs.
/// </remarks>
/// <remarks>
/// The operation must be idempotent. I.e. implementations should be designed to ensure that executing a 
/// job multiple times does not change a system’s state beyond the initial execution.
/// </remarks>
/// <remarks>
/// Recommendation #1: Use properties from task execution context to specify job logic.
/// Recommendation #2: Use message queues and their headers to coordinate job and message queue workflow
/// if possible.
/// </remarks>
public interface ITaskJob
{
    /// <summary>
    /// Represents a name or description of the job.
    /// </summary>
    string JobName { get; }

    /// <summary>
    /// Executes the job.
    /// </summary>
    /// <remarks>
    /// Calls of the method must be idempotent.
    /// </remarks>
    Task ExecuteAsync(IJobSessionLog jobSessionLog, CancellationToken cancellationToken);
}
