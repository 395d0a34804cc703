namespace Cyleno.Reporter.CachingService.Common.Models.Tasks;

/// <summary>
/// Defines types of tasks that can be sheduled by task scheduler.
/// </summary>
public enum TaskType
{
    /// <summary>
    /// Keep in the same order as TaskTypeDTO.
    /// </summary>
    InfrastructureCollection,
    ReportDataCollection,
    DataSetPreparation
}
