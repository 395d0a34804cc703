namespace Cyleno.Reporter.CachingService.Repository.Entity.EventLog;

/// <summary>
/// Two task kinds: infrastructure collection and report data collection.
/// </summary>
public enum ETaskType
{
    InfrastructureCollection,
    ReportDataCollection
}
