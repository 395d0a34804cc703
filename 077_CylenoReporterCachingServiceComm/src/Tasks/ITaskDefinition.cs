namespace Cyleno.Reporter.CachingService.Common.Models.Tasks;

/// <summary>
/// Represents task definition that is used in task execution pipeline.
/// </summary>
public interface ITaskDefinition
{
    /// <summary>
    /// Represents type of the task.
    /// </summary>
    TaskType TaskType { get; }

    /// <summary>
    /// Represents a task name.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Represents a task description.
    /// </summary>
    string Description { get; }
}
