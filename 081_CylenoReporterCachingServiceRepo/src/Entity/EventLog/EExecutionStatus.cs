namespace Cyleno.Reporter.CachingService.Repository.Entity.EventLog;

/// <summary>
/// Execution stages, numbered Pending 0, Running 1, Finished 2.
/// </summary>
public enum EExecutionStatus
{
    Pending,
    Running,
    Finished
}
