/*
 * Builds, asynchronously, the execution context a task runs with from its task definition.
 */
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks;

public interface ITaskExecutionContextFactory
{
    Task<ITaskExecutionContext> CreateExecutionContextAsync(ITaskDefinition taskDefinition);
}
