/*
 * Hands out a new EndpointSslHandshakeValidator for each requested server thumbprint, each with
 * its own DefaultCertificateChainChecker that shares this provider's logger and chain-check
 * options.
 */
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.HostInterfaces;

namespace MelneRio.Agent.Security.Certificates.Validation;

internal class AgentCertificateValidationCallbackProvider : ICertificateValidationCallbackProvider
{
    private readonly ILogger _logger;
    /// <summary>
    /// Passed unchanged to every chain checker that Get creates.
    /// </summary>
    private readonly EChainCheckOptions _chainCheckOptions;

    public AgentCertificateValidationCallbackProvider(ILoggerFactory loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<AgentCertificateValidationCallbackProvider>();
    }

    public ICertificateValidationCallback Get(string serverCertificateThumbprint)
    {
        return new EndpointSslHandshakeValidator(_logger, serverCertificateThumbprint,
            new DefaultCertificateChainChecker(_logger, _chainCheckOptions));
    }
}
