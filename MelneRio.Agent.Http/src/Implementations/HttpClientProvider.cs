using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Http.Interfaces;
using MelneRio.Agent.Http.Models;
using MelneRio.Agent.Interface.HostInterfaces;

namespace MelneRio.Agent.Http.Implementations;

internal class HttpClientProvider : IHttpClientProvider
{
    public HttpClient CreateHttpClient(Uri baseAddress, ICertificateValidationCallback certificateValidationCallback,
        IAuthorizationTokenProvider? authorizationTokenProvider, HttpClientOptions options)
    {
        // No system proxy is used; the given callback alone judges each server certificate.
        HttpMessageHandler handler = new HttpClientHandler
        {
            UseProxy = false,
            ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) =>
                certificateValidationCallback.CertificateValidationCallback(request, certificate, chain, errors)
        };

        // Retries wrap the token handler, so a resent request gets the current token.
        if (authorizationTokenProvider != null)
            handler = new AuthorizationTokenHandler(authorizationTokenProvider) { InnerHandler = handler };
        if (options.EnableRetries)
            handler = new RetryHandler { InnerHandler = handler };

        return new HttpClient(handler) { BaseAddress = baseAddress };
    }

    /// <summary>
    /// Sends the bearer token, getting it on first use; an Unauthorized answer renews it (from the refresh
    /// token, else anew) and sends the request once more.
    /// </summary>
    private sealed class AuthorizationTokenHandler : DelegatingHandler
    {
        private readonly IAuthorizationTokenProvider _tokenProvider;
        /// <summary>
        /// Lets one request at a time fetch or renew the token.
        /// </summary>
        private readonly SemaphoreSlim _lock = new(1, 1);
        private AuthorizationToken? _token;

        public AuthorizationTokenHandler(IAuthorizationTokenProvider tokenProvider)
        {
            _tokenProvider = tokenProvider;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var token = await GetTokenAsync(null, cancellationToken);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
            var response = await base.SendAsync(request, cancellationToken);
            if (response.StatusCode != HttpStatusCode.Unauthorized)
                return response;

            // The first answer is dropped; the second is returned even if it is Unauthorized too,
            // so each send renews at most once.
            response.Dispose();
            token = await GetTokenAsync(token, cancellationToken);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
            return await base.SendAsync(request, cancellationToken);
        }

        private async Task<AuthorizationToken> GetTokenAsync(AuthorizationToken? rejected, CancellationToken cancellationToken)
        {
            await _lock.WaitAsync(cancellationToken);
            try
            {
                // Another request may have renewed the rejected token already.
                if (_token != null && _token != rejected)
                    return _token;

                if (rejected != null && !string.IsNullOrEmpty(rejected.RefreshToken))
                {
                    // A failure while cancellation is requested propagates instead of falling back
                    // to a new token.
                    try
                    {
                        return _token = await _tokenProvider.GetFromRefreshToken(rejected.RefreshToken, cancellationToken);
                    }
                    catch (Exception) when (!cancellationToken.IsCancellationRequested)
                    {
                        // An expired refresh token: a new token is got below.
                    }
                }

                // Reached when nothing is cached yet, no refresh token exists or refreshing
                // failed.
                return _token = await _tokenProvider.GetTokenAsync(cancellationToken);
            }
            finally
            {
                // Released in finally so a failed or cancelled fetch does not block later
                // requests.
                _lock.Release();
            }
        }
    }

    private sealed class RetryHandler : DelegatingHandler
    {
        /// <summary>
        /// At most three sends: a 5xx or 408 answer or an HttpRequestException is retried, and the
        /// third answer or exception is passed on.
        /// </summary>
        private const int MaxAttempts = 3;

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            for (var attempt = 1; ; attempt++)
            {
                try
                {
                    var response = await base.SendAsync(request, cancellationToken);
                    var status = (int)response.StatusCode;
                    if (attempt == MaxAttempts || (status < 500 && status != (int)HttpStatusCode.RequestTimeout))
                        return response;
                    response.Dispose();
                }
                catch (HttpRequestException) when (attempt < MaxAttempts)
                {
                }

                // Waits 1 s, then 2 s; cancelling ends the wait with an exception.
                await Task.Delay(TimeSpan.FromSeconds(attempt), cancellationToken);
            }
        }
    }
}
