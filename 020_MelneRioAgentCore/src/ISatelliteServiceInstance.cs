/*
 * Declares an asynchronous start and stop pair, each taking a cancellation token.
 */
using System.Threading.Tasks;
using System.Threading;

namespace MelneRio.Agent.Core
{
    public interface ISatelliteServiceInstance
    {
        Task StartAsync(CancellationToken cancel);

        Task StopAsync(CancellationToken cancel);
    }
}
