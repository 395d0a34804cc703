/*
 * Creates task logs by passing the repository factory it was given, together with each task
 * definition, to TaskLog.CreateAsync.
 */
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.EventLog;

public class EventLogManager : IEventLogManager
{
    private readonly IRepositoryFactory _repositoryFactory;

    public EventLogManager(IRepositoryFactory repositoryFactory)
    {
        _repositoryFactory = repositoryFactory;
    }
    /// <summary>
    /// Every log created here shares the same repository factory instance.
    /// </summary>
    public async Task<ITaskLog> CreateTaskLogAsync(ITaskDefinition taskDefinition, CancellationToken cancellationToken)
    {
        return await TaskLog.CreateAsync(taskDefinition, _repositoryFactory, cancellationToken);
    }
}
