/*
 * Turns an incoming task request into the matching task definition by pattern matching on the
 * request's runtime type.
 */
using Cyleno.Reporter.CachingService.Collector.Tasks.Requests;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using TaskDefinitions = Cyleno.Reporter.CachingService.Collector.Tasks.Definitions;
using TaskRequests = Cyleno.Reporter.CachingService.Common.Models.Tasks.Requests;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Factories;

public class TaskDefinitionFactory : ITaskDefinitionFactory
{
    /// <summary>
    /// Each arm copies only what its definition needs. The infrastructure request contributes
    /// nothing, the report-data request its TemplateUid, and the resource request its AsyncTaskId
    /// and RequestParameters. Any other type throws. A null request reaches the discard arm, where
    /// GetType throws first.
    /// </summary>
    public ITaskDefinition CreateTaskDefinition(ITaskRequest taskRequest) => taskRequest switch
    {
        RequestForInfrastructureCollection => new TaskDefinitions.InfrastructureCollectionTaskDefinition(),
        RequestForReportDataCollection requestForReportDataCollection => new TaskDefinitions.ReportDataCollectionTaskDefinition(requestForReportDataCollection.TemplateUid),
        TaskRequests.ReportResourceCreationTaskRequest reportResourceCreationTaskRequest => new TaskDefinitions.CreateReportResourceTaskDefinition(reportResourceCreationTaskRequest.AsyncTaskId, reportResourceCreationTaskRequest.RequestParameters),

        _ => throw new ArgumentOutOfRangeException("Unsupported task type " + taskRequest.GetType().Name)
    };
}
