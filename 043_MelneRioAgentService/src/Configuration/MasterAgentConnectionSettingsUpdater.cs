/*
 * Adjusts connection settings for a master agent by taking its port from the host info provider.
 * For other agent types this port step leaves the config unchanged.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Config;

namespace MelneRio.Agent.Service.Configuration;

internal class MasterAgentConnectionSettingsUpdater : DefaultConnectionSettingUpdater
{
    private readonly IAgentHostInfoProvider _hostInfoProvider;
    private readonly ILogger _logger;

    public MasterAgentConnectionSettingsUpdater(IAgentHostInfoProvider hostInfoProvider, ILogger logger) : base(logger)
    {
        _logger = logger;
        _hostInfoProvider = hostInfoProvider;
    }

    /// <summary>
    /// The port argument is not used. The value comes from the host info provider instead.
    /// </summary>
    protected override void UpdatePort(OneAgentConfig config, int port)
    {
        if (config.AgentType == AgentType.Master)
        {
            // Blocks the calling thread until the host info is available, since this override is
            // synchronous.
            var hostInfo = _hostInfoProvider.GetAgentHostInfoAsync(CancellationToken.None)
                .ConfigureAwait(false)
                .GetAwaiter()
                .GetResult();

            // The config is changed, and the change logged, only when the ports differ.
            if (hostInfo.Port != config.Connection.Port)
            {
                _logger.LogInformation("Updating Master agent's port to {Port}", hostInfo.Port);
                config.Connection.Port = hostInfo.Port;
            }
        }
    }
}
