/*
 * Creates the execution context a task runs with. All three known definition types get a
 * SimpleCollectionExecutionContext built from the service scope factory, and any other type
 * throws.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyleno.Reporter.CachingService.Collector.Tasks.Definitions;
using Cyleno.Reporter.CachingService.Collector.Tasks.Tasks.Context;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Factories;

public class TaskExecutionContextFactory : ITaskExecutionContextFactory
{
    private readonly IServiceScopeFactory _serviceScopeFactory;

    public TaskExecutionContextFactory(IServiceScopeFactory serviceScopeFactory)
    {
        _serviceScopeFactory = serviceScopeFactory;
    }
    public async Task<ITaskExecutionContext> CreateExecutionContextAsync(ITaskDefinition taskDefinition)
    {
        // A new definition type has to be listed here as well as in the task and definition
        // factories, or it fails at this point with ArgumentOutOfRangeException.
        if (taskDefinition is InfrastructureCollectionTaskDefinition or ReportDataCollectionTaskDefinition or CreateReportResourceTaskDefinition)
            return await SimpleCollectionExecutionContext.CreateAsync(_serviceScopeFactory);

        throw new ArgumentOutOfRangeException("Unsupported task type " + taskDefinition.GetType().Name);
    }
}
