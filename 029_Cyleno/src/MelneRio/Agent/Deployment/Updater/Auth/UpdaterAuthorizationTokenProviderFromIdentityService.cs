/*
 * Obtains an updater token in two steps. First it gets an access token from an identity service
 * client, then it exchanges that access token with the updater through LoginWithStsTokenAsync. The
 * identity service client is created lazily by the subclass's CreateIdentityServiceClient and
 * reused by later calls on the same instance. Creation is guarded by double-checked locking on
 * _lock.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Http.Interfaces;
using MelneRio.Agent.Http.Models;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.IdentityService.Interfaces;

namespace MelneRio.Agent.Deployment.Updater.Auth;

public abstract class UpdaterAuthorizationTokenProviderFromIdentityService : UpdaterAuthorizationTokenProvider
{
    private readonly Object _lock = new Object();

    private readonly IIdentityServiceClientFactory _isClientFactory;
    /// <summary>
    /// Stays null until the first GetTokenAsync call, and is then assigned under _lock.
    /// </summary>
    private IIdentityServiceClient _idsClient;

    protected UpdaterAuthorizationTokenProviderFromIdentityService(IIdentityServiceClientFactory isClientFactory, IHttpClientProvider httpClientProvider, String updaterServiceAddress, ICertificateValidationCallback certificateValidationCallback)
        : base(updaterServiceAddress, httpClientProvider, certificateValidationCallback)
    {
        _isClientFactory = isClientFactory;
    }

    public override async Task<AuthorizationToken> GetTokenAsync(CancellationToken cancellationToken)
    {
        var identityServiceToken = await GetIdentityServiceClient().GetTokenAsync(cancellationToken);
        return await GetUpdaterRestClient().LoginWithStsTokenAsync(identityServiceToken.AccessToken, cancellationToken);
    }

    private IIdentityServiceClient GetIdentityServiceClient()
    {
        // This outer check lets calls skip the lock once the client exists. The inner check stops
        // two threads that both saw null here from each creating a client.
        if (_idsClient == null)
        {
            lock (_lock)
            {
                if (_idsClient == null)
                {
                    _idsClient = CreateIdentityServiceClient(_isClientFactory);
                }
            }
        }
        return _idsClient;
    }

    /// <summary>
    /// Runs while _lock is held, from inside GetIdentityServiceClient.
    /// </summary>
    protected abstract IIdentityServiceClient CreateIdentityServiceClient(IIdentityServiceClientFactory isClientFactory);
}
