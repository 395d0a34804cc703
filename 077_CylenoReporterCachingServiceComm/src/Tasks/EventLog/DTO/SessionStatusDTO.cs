/*
 * Session status as exposed in DTOs, with the same members and order as ExecutionStatus.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.DTO;

public enum SessionStatusDTO
{
    Pending,
    Running,
    Finished
}
