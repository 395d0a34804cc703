using System;
using System.Collections.Concurrent;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Certificates;
using MelneRio.Agent.Security.Certificates.X509Extensions;
using MelneRio.Agent.Security.Handshake;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Security.Login;

/// <summary>
/// Server side of the agent handshake. An agent is let in with a certificate signed by the root certificate, with
/// a self-signed certificate carrying a valid handshake token (JWT signed by the root), or with a certificate
/// registered for it before; the accepted certificate is registered for the agent instance.
/// </summary>
internal class AgentLoginManager : IAgentLoginManager
{
    /// <summary>
    /// Maps each instance id to the thumbprint it last logged in with; a later login replaces the
    /// entry.
    /// </summary>
    private readonly ConcurrentDictionary<AgentInstanceId, string> _loggedInAgents = new();
    private readonly HandshakeTokenSettings _tokenSettings = new();
    private readonly ServerCertificateManager _certificateManager;
    private readonly ILogger _logger;

    public AgentLoginManager(ServerCertificateManager certificateManager, ILoggerFactory loggerFactory)
    {
        _certificateManager = certificateManager;
        _logger = loggerFactory.CreateLogger<AgentLoginManager>();
    }

    public bool IsLoggedIn(AgentInstanceId agentInstanceId)
    {
        return _loggedInAgents.ContainsKey(agentInstanceId);
    }

    public bool LogIn(X509Certificate2 certificate, string hostName)
    {
        using var logOp = _logger.Operation(nameof(LogIn));
        try
        {
            // A certificate without an instance id is refused without an exception; exceptions
            // from the later steps are logged and rethrown.
            if (!_certificateManager.TryGetInstanceIdFromCertificate(certificate, out var instanceId))
            {
                logOp.SetSuccessResult("The certificate carries no agent instance id");
                return false;
            }

            var certificateType = GetCertificateType(instanceId.Value, certificate);
            if (certificateType == AgentCertificateType.Unknown)
            {
                logOp.SetSuccessResult($"Agent {instanceId} on {hostName} was refused: certificate {certificate.Thumbprint} is not trusted");
                return false;
            }

            // This blocks until registration finishes. If registration throws, the logged-in map
            // is left unchanged.
            _certificateManager.RegisterAgentCertificateAsync(instanceId.Value, certificate.Thumbprint, certificateType,
                CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            _loggedInAgents[instanceId.Value] = certificate.Thumbprint;
            logOp.SetSuccessResult($"Agent {instanceId} on {hostName} logged in ({certificateType})");
            return true;
        }
        catch (Exception e)
        {
            logOp.SetErrorResult(e);
            throw;
        }
    }

    /// <summary>
    /// Only the in-memory entry is removed; the certificate stays registered, so it can still pass
    /// the registry check on a later login.
    /// </summary>
    public bool LogOut(AgentInstanceId agentInstanceId)
    {
        return _loggedInAgents.TryRemove(agentInstanceId, out _);
    }

    /// <summary>
    /// Checks run in this order: root-signed, then token extension, then registry. A certificate
    /// with a token extension whose JWT fails validation is Unknown even if it was registered
    /// before, because the registry is never consulted for it.
    /// </summary>
    private AgentCertificateType GetCertificateType(AgentInstanceId instanceId, X509Certificate2 certificate)
    {
        if (_certificateManager.IsValid(certificate))
        {
            return AgentCertificateType.SignedByRootCertificate;
        }

        var tokenExtension = certificate.Extensions[JwtTokenExtension.Oid.Value];
        if (tokenExtension != null)
        {
            // The root certificate is disposed when this block ends.
            using var rootCertificate = _certificateManager.GetCertificate();
            var jwt = HandshakeToken.GetJwtTokenString(tokenExtension.RawData);
            return HandshakeTokenFactory.IsValidToken(jwt, rootCertificate, _tokenSettings, _logger)
                ? AgentCertificateType.SelfSignedWithToken
                : AgentCertificateType.Unknown;
        }

        var registered = _certificateManager.FindAgentCertificateAsync(instanceId, certificate.Thumbprint, CancellationToken.None)
            .ConfigureAwait(false).GetAwaiter().GetResult();
        return registered?.CertificateType ?? AgentCertificateType.Unknown;
    }
}
