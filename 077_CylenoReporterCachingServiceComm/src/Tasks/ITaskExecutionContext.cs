namespace Cyleno.Reporter.CachingService.Common.Models.Tasks;

/// <summary>
/// Marks the context a task runs with; tasks cast it to their own context type.
/// </summary>
public interface ITaskExecutionContext
{
}
