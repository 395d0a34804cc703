/*
 * Task type as exposed in DTOs, with the same members and order as TaskType.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.DTO;

public enum TaskTypeDTO
{
    InfrastructureCollection,
    ReportDataCollection,
    DataSetPreparation
}
