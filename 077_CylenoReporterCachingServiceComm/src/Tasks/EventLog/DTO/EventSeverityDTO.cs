/*
 * Event severity as exposed in DTOs, with the same members and order as EventSeverity.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.DTO;

public enum EventSeverityDTO
{
    Information,
    Warning,
    Error
}
