/*
 * Declares a cancellable asynchronous clean-up operation for a satellite component.
 */
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Agent.Core.CleanUp;

public interface ISatelliteCleanUpHandler
{
    Task PerformCleanUpAsync(CancellationToken cancellationToken);
}
