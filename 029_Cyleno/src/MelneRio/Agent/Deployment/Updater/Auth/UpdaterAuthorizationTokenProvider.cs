/*
 * Abstract base for providers that fetch authorization tokens from the updater service. Subclasses
 * decide how a first token is obtained in GetTokenAsync, while GetFromRefreshToken exchanges a
 * refresh token through an updater REST client. Both paths get that client from
 * GetUpdaterRestClient, which builds it from the address, HTTP client provider and certificate
 * callback stored at construction.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Http.Interfaces;
using MelneRio.Agent.Http.Models;
using MelneRio.Agent.Interface.HostInterfaces;

namespace MelneRio.Agent.Deployment.Updater.Auth;

public abstract class UpdaterAuthorizationTokenProvider : IAuthorizationTokenProvider
{
    private readonly string _updaterServiceAddress;
    private readonly ICertificateValidationCallback _certificateValidationCallback;
    private readonly IHttpClientProvider _httpClientProvider;


    protected UpdaterAuthorizationTokenProvider(string updaterServiceAddress, IHttpClientProvider httpClientProvider, ICertificateValidationCallback certificateValidationCallback)
    {
        _updaterServiceAddress = updaterServiceAddress;
        _certificateValidationCallback = certificateValidationCallback;
        _httpClientProvider = httpClientProvider;
    }

    /// <summary>
    /// Subclasses must supply the initial token. Refreshing is handled here for every subclass.
    /// </summary>
    public abstract Task<AuthorizationToken> GetTokenAsync(CancellationToken cancellationToken);

    public async Task<AuthorizationToken> GetFromRefreshToken(string refreshToken, CancellationToken cancellationToken)
    {
        // Builds a fresh updater client for this single call and returns the token that the
        // updater's refresh endpoint produces.
        return await GetUpdaterRestClient().RefreshToken(refreshToken, cancellationToken);
    }

    /// <summary>
    /// Nothing is cached, so each call constructs a new builder and client.
    /// WithJwtTokenAuthorization is not called, so no token provider is attached to the client.
    /// </summary>
    protected ICylenoUpdaterClient GetUpdaterRestClient()
    {
        var builder = new CylenoUpdaterClientBuilder(_updaterServiceAddress, _httpClientProvider, _certificateValidationCallback);
        return builder.Build();
    }
}
