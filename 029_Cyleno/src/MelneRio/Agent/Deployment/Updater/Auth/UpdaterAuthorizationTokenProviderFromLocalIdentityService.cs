using MelneRio.Agent.Http.Interfaces;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.IdentityService.Interfaces;

namespace MelneRio.Agent.Deployment.Updater.Auth;

/// <summary>
/// Uses the local identity service with the "cyleno-updater" client name. It needs no credentials
/// of its own.
/// </summary>
public class UpdaterAuthorizationTokenProviderFromLocalIdentityService : UpdaterAuthorizationTokenProviderFromIdentityService
{
    public UpdaterAuthorizationTokenProviderFromLocalIdentityService(IIdentityServiceClientFactory isClientFactory, IHttpClientProvider httpClientProvider, string updaterServiceAddress, ICertificateValidationCallback certificateValidationCallback) : base(isClientFactory, httpClientProvider, updaterServiceAddress, certificateValidationCallback)
    {
    }

    /// <summary>
    /// The name must match the one the remote variant passes, so both request tokens for the same
    /// client.
    /// </summary>
    protected override IIdentityServiceClient CreateIdentityServiceClient(IIdentityServiceClientFactory isClientFactory)
        => isClientFactory.CreateLocalIdentityServiceClient("cyleno-updater");
}
