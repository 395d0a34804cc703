/*
 * Execution status of a task or job log: pending, running or finished.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;

public enum ExecutionStatus
{
    Pending,
    Running,
    Finished
}
