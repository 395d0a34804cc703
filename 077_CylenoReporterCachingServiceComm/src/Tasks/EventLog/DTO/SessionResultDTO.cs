/*
 * Session result as exposed in DTOs, with the same members and order as ExecutionResult.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.DTO;

public enum SessionResultDTO
{
    None,
    Success,
    Warning,
    Failed,
    Canceled
}
