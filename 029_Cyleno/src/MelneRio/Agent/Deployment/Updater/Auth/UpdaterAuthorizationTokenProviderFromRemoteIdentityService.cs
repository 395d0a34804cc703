/*
 * Identity-service-backed provider that connects to a remote identity service. It uses the stored
 * address, certificate thumbprint, user name and password under the "cyleno-updater" client name.
 * These values are only kept by the constructor. The factory is not called until the base class
 * first needs a client, which happens on the first GetTokenAsync.
 */
using MelneRio.Agent.Http.Interfaces;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.IdentityService.Interfaces;

namespace MelneRio.Agent.Deployment.Updater.Auth;

public class UpdaterAuthorizationTokenProviderFromRemoteIdentityService : UpdaterAuthorizationTokenProviderFromIdentityService
{
    private readonly string _identityServiceAddress;
    private readonly string _identityServiceCertThumbprint;
    private readonly string _userName;
    private readonly string _password;

    /// <summary>
    /// User name and password come before the addresses here, unlike the base constructor's order,
    /// so positional callers must match this order.
    /// </summary>
    public UpdaterAuthorizationTokenProviderFromRemoteIdentityService(IIdentityServiceClientFactory identityServiceClientFactory, IHttpClientProvider httpClientProvider, string userName, string password, string identityServiceAddress, string identityServiceCertificateThumbprint, string updaterServiceAddress, ICertificateValidationCallback certificateValidationCallback)
        : base(identityServiceClientFactory, httpClientProvider, updaterServiceAddress, certificateValidationCallback)
    {
        _identityServiceAddress = identityServiceAddress;
        _identityServiceCertThumbprint = identityServiceCertificateThumbprint;
        _userName = userName;
        _password = password;
    }

    /// <summary>
    /// Called through the base class's lazy getter, so the remote client is created at most once
    /// per successful creation.
    /// </summary>
    protected override IIdentityServiceClient CreateIdentityServiceClient(IIdentityServiceClientFactory isClientFactory)
        => isClientFactory.CreateRemoteIdentityServiceClient(_identityServiceAddress, _identityServiceCertThumbprint, "cyleno-updater", _userName, _password);

}
