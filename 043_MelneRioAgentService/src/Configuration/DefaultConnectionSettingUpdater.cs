using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Service.Configuration;

/// <summary>
/// Writes the agent host's name and port (from the handshake token's connection settings) into the
/// connection config; without settings the configured ones are kept.
/// </summary>
internal class DefaultConnectionSettingUpdater : IAgentConfigUpdater
{
    private readonly AgentHostInfo? _connectionSettings;
    private readonly ILogger _logger;

    public DefaultConnectionSettingUpdater(ILogger logger) : this(null, logger)
    {
    }

    public DefaultConnectionSettingUpdater(AgentHostInfo? connectionSettings, ILogger logger)
    {
        _connectionSettings = connectionSettings;
        _logger = logger;
    }

    public Task<OneAgentConfig> UpdateAsync(OneAgentConfig config, CancellationToken cancellationToken)
    {
        // A null or empty host name from the settings keeps the configured one.
        var hostName = _connectionSettings?.HostName;
        if (!string.IsNullOrEmpty(hostName) && hostName != config.Connection.HostName)
        {
            _logger.LogInformation("Updating agent host name to {HostName}", hostName);
            config.Connection.HostName = hostName;
        }

        // Without settings the current port is passed back, so UpdatePort changes nothing and logs
        // nothing. A port present in the settings is applied as it is, zero included.
        UpdatePort(config, _connectionSettings?.Port ?? config.Connection.Port);

        return Task.FromResult(config);
    }

    /// <summary>
    /// Subclasses decide how a port is applied; this version writes and logs it only when it
    /// differs.
    /// </summary>
    protected virtual void UpdatePort(OneAgentConfig config, int port)
    {
        if (port != config.Connection.Port)
        {
            _logger.LogInformation("Updating agent host port to {Port}", port);
            config.Connection.Port = port;
        }
    }
}
