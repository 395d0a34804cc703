/*
 * Requests tokens from a remote identity service by sending stored operating-system user
 * credentials for one resource, over the connection set up by the base class.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Backup.Identity.Client;
using Cyleno.Backup.Identity.Common;
using MelneRio.Agent.Security.IdentityService.Models;

namespace MelneRio.Agent.Security.IdentityService.Implementations;

internal class RemoteIdentityServiceClient : IdentityServiceClientBase
{
    private readonly string _resourceServiceId;
    /// <summary>
    /// Kept for the client's lifetime and sent with every token request, not only the first.
    /// </summary>
    private readonly UserPasswordCredentials _credentials;

    internal RemoteIdentityServiceClient(string identityServiceAddress, string idsCertificateThumbprint,
        string clientServiceId, string resourceServiceId, UserPasswordCredentials credentials, ILogger logger) : base(identityServiceAddress, idsCertificateThumbprint, clientServiceId, logger)
    {
        _resourceServiceId = resourceServiceId;
        _credentials = credentials;
    }

    protected override async Task<IdentityServiceToken> RequestToken(IdentityClient client, CancellationToken cancellationToken)
    {
        // The user name and password go in the request data; the resource id picks which service
        // the token is for.
        var tokenRequestData = new ByOsCredentialsTokenRequestData(_credentials.UserName, _credentials.Password)
        {
            Resource = new ResourceId(_resourceServiceId)
        };

        var tokenResponse = await client.RequestTokenByOsCredentialsAsync(tokenRequestData, cancellationToken);

        return new IdentityServiceToken(tokenResponse.TokenType, tokenResponse.Scope, tokenResponse.AccessToken,
            tokenResponse.RefreshToken, tokenResponse.ExpiresInSec);
    }
}
