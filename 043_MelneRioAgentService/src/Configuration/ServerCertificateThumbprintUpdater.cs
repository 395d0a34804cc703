/*
 * Sets the server certificate thumbprint in an agent config to a value fixed at construction,
 * unless that value is empty.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core;

namespace MelneRio.Agent.Service.Configuration;

internal class ServerCertificateThumbprintUpdater : IAgentConfigUpdater
{
    private readonly string _serverCertificateThumbprint;
    private readonly ILogger _logger;

    public ServerCertificateThumbprintUpdater(string serverCertificateThumbprint, ILogger logger)
    {
        _serverCertificateThumbprint = serverCertificateThumbprint;
        _logger = logger;
    }

    public Task<OneAgentConfig> UpdateAsync(OneAgentConfig config, CancellationToken cancellationToken)
    {
        // A null or empty thumbprint leaves any existing configured value untouched rather than
        // clearing it.
        if (!string.IsNullOrEmpty(_serverCertificateThumbprint))
        {
            _logger.LogInformation("Updating server certificate thumbprint to " + _serverCertificateThumbprint);
            config.Connection.ServerCertThumbprint = _serverCertificateThumbprint;
        }

        return Task.FromResult(config);
    }
}
