/*
 * Result shared by task, task session, job and job session logs; None is the first and default
 * value.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;

public enum ExecutionResult
{
    None,
    Success,
    Warning,
    Failed,
    Canceled
}
