/*
 * Contract for starting, stopping and triggering an immediate heartbeat send.
 */
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Agent.Service.Services;

public interface IAgentHeartbeatSendingService
{
    Task StartAsync(CancellationToken cancel);
    Task StopAsync(CancellationToken cancel);
    void TriggerSend();
}
