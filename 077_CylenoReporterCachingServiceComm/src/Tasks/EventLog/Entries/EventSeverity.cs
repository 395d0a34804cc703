/*
 * Severity of a logged event, matching the info, warning and error logging calls on
 * IJobSessionLog.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;

public enum EventSeverity
{
    Information,
    Warning,
    Error
}
