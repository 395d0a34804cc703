/*
 * Describes the infrastructure collection task with a fixed type, name and description, so every
 * instance is interchangeable.
 */
using Cyleno.Reporter.CachingService.Common.Models.Tasks;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Definitions;

public class InfrastructureCollectionTaskDefinition : ITaskDefinition
{
    public TaskType TaskType => TaskType.InfrastructureCollection;
    public string Name => "Infrastructure collection task";
    public string Description => "Task that collects infrastructure and business view data";
}
