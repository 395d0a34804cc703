namespace Cyleno.Reporter.CachingService.Repository.Entity.EventLog;

/// <summary>
/// Three severity levels: Information is 0, Warning 1, Error 2.
/// </summary>
public enum EEventSeverity
{
    Information,
    Warning,
    Error
}
