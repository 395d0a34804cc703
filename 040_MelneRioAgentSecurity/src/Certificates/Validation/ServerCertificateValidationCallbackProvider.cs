/*
 * Creates a new AgentHostSslHandshakeValidator on each call, sharing this provider's login
 * manager, certificate manager and logger, and passes the requested remote host name as the
 * fallback name.
 */
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.Login;

namespace MelneRio.Agent.Security.Certificates.Validation;

internal class ServerCertificateValidationCallbackProvider : IServerCertificateValidationCallbackProvider
{
    private readonly ILogger _logger;
    private readonly IAgentLoginManager _agentLoginManager;
    private readonly ICertificateManager _certificateManager;

    public ServerCertificateValidationCallbackProvider(
        IAgentLoginManager agentLoginManager,
        ICertificateManager certificateManager,
        ILoggerFactory loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<ServerCertificateValidationCallbackProvider>();
        _agentLoginManager = agentLoginManager;
        _certificateManager = certificateManager;
    }

    /// <summary>
    /// Acceptance by the returned validator depends on the certificate manager's local thumbprint
    /// and on the login manager.
    /// </summary>
    public ICertificateValidationCallback Get(string serverCertificateThumbprint, string remoteHostName)
    {
        return new AgentHostSslHandshakeValidator(_agentLoginManager,
            _certificateManager,
            remoteHostName, _logger);
    }
}
