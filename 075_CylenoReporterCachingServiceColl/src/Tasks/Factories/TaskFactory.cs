/*
 * Maps each task definition to its task object, constructing the task with the definition itself.
 * Unsupported definition types throw ArgumentOutOfRangeException.
 */
using Cyleno.Reporter.CachingService.Collector.Tasks.Definitions;
using Cyleno.Reporter.CachingService.Collector.Tasks.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Factories;

internal sealed class TaskFactory : ITaskFactory
{
    /// <summary>
    /// The three arms cover the same definition types the context factory accepts, so a definition
    /// that passes one factory also passes the other.
    /// </summary>
    public ITask CreateTask(ITaskDefinition taskDefinition) => taskDefinition switch
    {
        InfrastructureCollectionTaskDefinition infrastructureCollectionTaskDefinition => new InfrastructureCollectionTask(infrastructureCollectionTaskDefinition),
        ReportDataCollectionTaskDefinition reportDataCollectionTaskDefinition => new ReportDataCollectionTask(reportDataCollectionTaskDefinition),
        CreateReportResourceTaskDefinition createReportResourceTaskDefinition => new CreateReportResourceTask(createReportResourceTaskDefinition),

        _ => throw new ArgumentOutOfRangeException("Unsupported task type " + taskDefinition.GetType().Name)
    };
}
