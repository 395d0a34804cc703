/*
 * Builds identity service clients that share one client identifier and logger: remote ones
 * authenticate with a user name and password against a given address and certificate thumbprint,
 * local ones authenticate locally against localhost.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Security.IdentityService.Interfaces;
using MelneRio.Agent.Security.IdentityService.Models;

namespace MelneRio.Agent.Security.IdentityService.Implementations;

public class IdentityServiceClientFactory : IIdentityServiceClientFactory
{
    private readonly ILogger _logger;
    private readonly string _clientServiceId;

    public IdentityServiceClientFactory(string clientServiceId, ILogger logger)
    {
        _logger = logger;
        _clientServiceId = clientServiceId;
    }

    public IIdentityServiceClient CreateRemoteIdentityServiceClient(string identityServiceAddress, string idsCertThumbprint,
        string resourceServiceId, string userName, string password)
    {
        return new RemoteIdentityServiceClient(identityServiceAddress, idsCertThumbprint, _clientServiceId, resourceServiceId, new UserPasswordCredentials(userName, password), _logger);
    }

    public IIdentityServiceClient CreateLocalIdentityServiceClient(string resourceServiceId)
    {
        // A null port makes the local client use its default port 443.
        return new LocalIdentityServiceClient(_clientServiceId, resourceServiceId, null, _logger);
    }
}
