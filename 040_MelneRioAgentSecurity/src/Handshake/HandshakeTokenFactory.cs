using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.Config;
using MelneRio.Agent.Security.Interfaces;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Security.Handshake;

/// <summary>
/// Issues handshake tokens: a JWT signed (RS256) with the root certificate's private key, valid for the settings'
/// lifetime, together with the host the agent connects to and the root certificate thumbprint it must expect.
/// </summary>
public class HandshakeTokenFactory : IHandshakeTokenFactory
{
    private readonly HandshakeTokenSettings _settings;
    private readonly IAgentHostInfoProvider _hostInfoProvider;
    private readonly ICertificateManager _certificateManager;
    private readonly ILogger _logger;

    public HandshakeTokenFactory(HandshakeTokenSettings settings, IAgentHostInfoProvider hostInfoProvider,
        ICertificateManager certificateManager, ILoggerFactory loggerFactory)
    {
        _settings = settings;
        _hostInfoProvider = hostInfoProvider;
        _certificateManager = certificateManager;
        _logger = loggerFactory.CreateLogger<HandshakeTokenFactory>();
    }

    public async Task<HandshakeToken> CreateAsync(CancellationToken cancellationToken)
    {
        using var logOp = _logger.Operation(nameof(CreateAsync));
        try
        {
            // The certificate is disposed when the method ends. Signing and reading the thumbprint
            // both happen before that.
            using var rootCertificate = await _certificateManager.GetCertificateAsync(cancellationToken);
            var hostInfo = await _hostInfoProvider.GetAgentHostInfoAsync(cancellationToken);
            // One instant serves for issue, not-before and expiry, so the token is valid for
            // exactly the configured lifetime.
            var now = DateTime.UtcNow;
            var jwt = new JsonWebTokenHandler().CreateToken(new SecurityTokenDescriptor
            {
                Issuer = _settings.Issuer,
                Audience = _settings.Audience,
                IssuedAt = now,
                NotBefore = now,
                Expires = now + _settings.Lifetime,
                SigningCredentials = new X509SigningCredentials(rootCertificate, SecurityAlgorithms.RsaSha256)
            });
            return new HandshakeToken(jwt, hostInfo, rootCertificate.Thumbprint);
        }
        catch (Exception e)
        {
            // Logged, then rethrown to the caller.
            logOp.SetErrorResult(e);
            throw;
        }
    }

    /// <summary>
    /// True when the JWT is signed by the root certificate, unexpired and issued for the settings' issuer and
    /// audience.
    /// </summary>
    internal static bool IsValidToken(string jwt, X509Certificate2 rootCertificate, HandshakeTokenSettings settings, ILogger logger)
    {
        // Blocks the calling thread until validation completes.
        var result = new JsonWebTokenHandler().ValidateTokenAsync(jwt, new TokenValidationParameters
        {
            ValidIssuer = settings.Issuer,
            ValidAudience = settings.Audience,
            IssuerSigningKey = new X509SecurityKey(rootCertificate),
            ValidateLifetime = true
        }).ConfigureAwait(false).GetAwaiter().GetResult();

        if (!result.IsValid)
        {
            // Only the reason is logged. The caller gets false.
            logger.LogWarning("The handshake token was rejected: {Error}", result.Exception?.Message);
        }

        return result.IsValid;
    }
}
