/*
 * Requests tokens from an identity service on localhost using local authentication for one
 * resource.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Backup.Identity.Client;
using Cyleno.Backup.Identity.Common;
using MelneRio.Agent.Security.IdentityService.Models;

namespace MelneRio.Agent.Security.IdentityService.Implementations;

internal class LocalIdentityServiceClient : IdentityServiceClientBase
{
    /// <summary>
    /// Used when no port is passed, as the factory does.
    /// </summary>
    private const int DefaultIdentityServicePort = 443;
    private readonly string _resourceServiceId;

    public LocalIdentityServiceClient(string clientServiceId, string resourceServiceId, int? identityServicePort,
        ILogger logger) : base($"https://localhost:{identityServicePort ?? DefaultIdentityServicePort}", string.Empty, clientServiceId, logger)
    {
        _resourceServiceId = resourceServiceId;
    }
    
    protected override async Task<IdentityServiceToken> RequestToken(IdentityClient client, CancellationToken cancellationToken)
    {
        var tokenRequestData = new TokenRequestData()
        {
            Resource = new ResourceId(_resourceServiceId)
        };

        var tokenResponse = await client.RequestTokenByLocalAuthenticationAsync(tokenRequestData, cancellationToken);

        // Copies the response fields into the library-independent token record, keeping expiry as
        // seconds.
        return new IdentityServiceToken(tokenResponse.TokenType, tokenResponse.Scope, tokenResponse.AccessToken, tokenResponse.RefreshToken, tokenResponse.ExpiresInSec);
    }
}
