/*
 * Declares one asynchronous, cancellable step that configures the agent.
 */
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IAgentConfigurator
{
    Task ConfigureAgentAsync(CancellationToken cancellationToken);
}
