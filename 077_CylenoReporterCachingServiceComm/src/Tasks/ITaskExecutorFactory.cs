namespace Cyleno.Reporter.CachingService.Common.Models.Tasks;

/// <summary>
/// Provides operation for task executor creation.
/// </summary>
public interface ITaskExecutorFactory
{
    /// <summary>
    /// Creates task executor for specified <paramref name="taskDefinition"/>.
    /// </summary>
    ITaskExecutor CreateTaskExecutor(ITaskDefinition taskDefinition);
}
