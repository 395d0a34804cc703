/*
 * Creates the task log for a task definition, which is where task sessions, jobs and job sessions
 * are then started.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

public interface IEventLogManager
{
    Task<ITaskLog> CreateTaskLogAsync(ITaskDefinition taskDefinition, CancellationToken cancellationToken);
}
