namespace Cyleno.Reporter.CachingService.Common.Models.Tasks;

/// <summary>
/// Provides operaion for creating task.
/// </summary>
public interface ITaskFactory
{
    /// <summary>
    /// Creates task for specified <paramref name="taskDefinition"/>.
    /// </summary>
    ITask CreateTask(ITaskDefinition taskDefinition);
}
