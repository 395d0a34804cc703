/*
 * Contract for a step that takes an agent config, adjusts it, and returns the resulting config
 * asynchronously.
 */
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Core;

namespace MelneRio.Agent.Service.Configuration;

internal interface IAgentConfigUpdater
{
    Task<OneAgentConfig> UpdateAsync(OneAgentConfig config, CancellationToken cancellationToken);
}
