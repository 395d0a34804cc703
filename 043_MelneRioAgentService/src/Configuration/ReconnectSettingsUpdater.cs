/*
 * Resets the reconnect bookkeeping in a config so that connection attempts start over.
 */
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Core;

namespace MelneRio.Agent.Service.Configuration;

internal class ReconnectSettingsUpdater : IAgentConfigUpdater
{
    public Task<OneAgentConfig> UpdateAsync(OneAgentConfig config, CancellationToken cancellationToken)
    {
        // Clears the last attempt time and the retry counter, and changes nothing else.
        config.Connection.LastConnectionAttempt = null;
        config.Connection.ReconnectCurrentRetry = 0;

        return Task.FromResult(config);
    }
}
