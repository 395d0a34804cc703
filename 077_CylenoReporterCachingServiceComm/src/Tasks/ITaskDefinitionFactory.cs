namespace Cyleno.Reporter.CachingService.Common.Models.Tasks;

/// <summary>
/// Represents a factory for creating task definition from task requests.
/// </summary>
public interface ITaskDefinitionFactory
{
    /// <summary>
    /// Creates task definition from task request.
    /// </summary>
    ITaskDefinition CreateTaskDefinition(ITaskRequest taskRequest);
}
