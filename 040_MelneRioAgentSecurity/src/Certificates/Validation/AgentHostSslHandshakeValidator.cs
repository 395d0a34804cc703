/*
 * TLS validation callback for an agent host connection. It accepts a peer that presents the
 * agent's own certificate, and otherwise lets the login manager decide, using the peer certificate
 * and a host name. The host name comes from the certificate's DNS name when one can be read,
 * falling back to the name given at construction. Any exception is recorded on the logging
 * operation and rethrown to the TLS stack.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using System.Net.Security;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.Certificates.X509Extensions;
using MelneRio.Agent.Security.Login;

namespace MelneRio.Agent.Security.Certificates.Validation;

internal class AgentHostSslHandshakeValidator : ICertificateValidationCallback
{
    private readonly ILogger _logger;
    private readonly IAgentLoginManager _loginManager;
    private readonly ICertificateManager _certificateManager;
    private readonly string _remoteHostName;

    public AgentHostSslHandshakeValidator(IAgentLoginManager loginManager,
        ICertificateManager certificateManager,
        string remoteHostName,
        ILogger logger
        )
    {
        _logger = logger;

        _loginManager = loginManager;
        _certificateManager = certificateManager;
        _remoteHostName = remoteHostName;
    }

    public bool CertificateValidationCallback(object sender,
        X509Certificate certificate,
        X509Chain chain,
        SslPolicyErrors sslPolicyErrors)
    {
        using var operation = _logger.Operation();

        try
        {
            using var certificate2 = new X509Certificate2(certificate);
            var remoteHostName = getDnsName();

            _logger.LogInformation("Remote hostname: " + remoteHostName);

            var localThumbprint = _certificateManager.GetCertificateThumbprint();
            // Case-insensitive match against the local certificate's thumbprint; when there is no
            // local thumbprint this shortcut is skipped and the login manager decides.
            if (localThumbprint != null && localThumbprint.Equals(certificate2.Thumbprint, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return _loginManager.LogIn(certificate2, remoteHostName);

            // Local function declared after the return statement but usable above it; it captures
            // certificate2.
            string getDnsName()
            {
                return certificate2.TryGetDnsName(out var dnsName) ? dnsName : _remoteHostName;
            }
        }
        catch (Exception e)
        {
            operation.SetErrorResult(e);
            throw;
        }
    }
}
