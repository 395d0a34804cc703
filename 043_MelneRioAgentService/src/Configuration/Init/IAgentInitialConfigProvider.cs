/*
 * Contract for finding and loading an optional initialization file, giving null when it is absent.
 */
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Agent.Service.Configuration.Init;

internal interface IAgentInitialConfigProvider<TConfig>
{
    Task<InitialAgentConfigFileHolder<TConfig>?> FindInitializationConfigAsync(CancellationToken cancellationToken);
}
