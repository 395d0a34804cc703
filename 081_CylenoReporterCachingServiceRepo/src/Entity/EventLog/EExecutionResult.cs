namespace Cyleno.Reporter.CachingService.Repository.Entity.EventLog;

/// <summary>
/// Execution outcomes; None is 0, the default for unset values.
/// </summary>
public enum EExecutionResult
{
    None,
    Success,
    Warning,
    Failed,
    Canceled
}
