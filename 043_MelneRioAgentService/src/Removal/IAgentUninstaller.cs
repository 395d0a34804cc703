/*
 * Contract for uninstalling the agent asynchronously with cancellation.
 */
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Agent.Service.Removal;

internal interface IAgentUninstaller
{
    Task UninstallAgentAsync(CancellationToken cancellationToken);
}
