/*
 * Ignores the definition and returns a new DummyTaskExecutor on every call, so all tasks run the
 * same way.
 */
using Cyleno.Reporter.CachingService.Collector.Tasks.Executors;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Factories;

public class TaskExecutorFactory : ITaskExecutorFactory
{
    public ITaskExecutor CreateTaskExecutor(ITaskDefinition taskDefinition)
    {
        return new DummyTaskExecutor();
    }
}
