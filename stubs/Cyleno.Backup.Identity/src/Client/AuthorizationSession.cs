// Stand-in for the backup server's identity client library: sessions that keep an access token fresh with its refresh token.
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Backup.Identity.Common;

namespace Cyleno.Backup.Identity.Client;

public interface IAuthorizationSession : IDisposable
{
    /// <summary>Refreshes first if the current access token has expired.</summary>
    Task<AccessToken> GetFreshAccessTokenAsync(CancellationToken cancellationToken);

    Task ForceRefreshAccessTokenAsync(CancellationToken cancellationToken);

    AccessToken GetCurrentAccessToken();

    /// <summary>A handler that sends every request through inner with "Authorization: Bearer" and a fresh access token.</summary>
    HttpMessageHandler CreateAuthorizedHandler(HttpMessageHandler inner);
}

public sealed class AuthorizationSessionFactory
{
    private readonly IDateTimeProvider _clock;
    private readonly IIdentityClient _client;

    public AuthorizationSessionFactory(IIdentityClient client) : this(new UtcClock(), client)
    {
    }

    public AuthorizationSessionFactory(IDateTimeProvider clock, IIdentityClient client)
    {
        _clock = clock;
        _client = client;
    }

    /// <summary>
    /// A session over tokens already received. isValidationCert is accepted for callers only: tokens are used
    /// as the service issued them, their signature is not checked here.
    /// </summary>
    public IAuthorizationSession CreateRefreshJwt(JwtPairContainer tokens, bool isValidationCert)
    {
        return new Session(_clock, _client, tokens);
    }

    /// <summary>Requests the first tokens with requestToken and opens a session over them.</summary>
    public async Task<IAuthorizationSession> CreateRefreshJwtAsync(Func<CancellationToken, Task<SuccessfulTokenResponse>> requestToken,
        CancellationToken cancellationToken = default)
    {
        var receivedUtc = _clock.GetNowUtc();
        var response = await requestToken(cancellationToken);
        return new Session(_clock, _client, JwtPairContainer.Create(receivedUtc, response));
    }

    private sealed class UtcClock : IDateTimeProvider
    {
        public DateTime GetNowUtc() => DateTime.UtcNow;
    }

    private sealed class Session : IAuthorizationSession
    {
        private readonly IDateTimeProvider _clock;
        private readonly IIdentityClient _client;
        private readonly SemaphoreSlim _lock = new(1, 1);
        private JwtPairContainer _tokens;

        public Session(IDateTimeProvider clock, IIdentityClient client, JwtPairContainer tokens)
        {
            _clock = clock;
            _client = client;
            _tokens = tokens;
        }

        public AccessToken GetCurrentAccessToken() => _tokens.AccessToken;

        public async Task<AccessToken> GetFreshAccessTokenAsync(CancellationToken cancellationToken)
        {
            if (_clock.GetNowUtc() >= _tokens.AccessToken.ValidTo)
                await ForceRefreshAccessTokenAsync(cancellationToken);
            return _tokens.AccessToken;
        }

        public async Task ForceRefreshAccessTokenAsync(CancellationToken cancellationToken)
        {
            await _lock.WaitAsync(cancellationToken);
            try
            {
                var receivedUtc = _clock.GetNowUtc();
                var response = await _client.RefreshTokenAsync(_tokens.RefreshToken, cancellationToken);
                _tokens = JwtPairContainer.Create(receivedUtc, response);
            }
            finally
            {
                _lock.Release();
            }
        }

        public HttpMessageHandler CreateAuthorizedHandler(HttpMessageHandler inner) => new BearerHandler(this, inner);

        public void Dispose() => _lock.Dispose();
    }

    private sealed class BearerHandler : DelegatingHandler
    {
        private readonly IAuthorizationSession _session;

        public BearerHandler(IAuthorizationSession session, HttpMessageHandler inner) : base(inner)
        {
            _session = session;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var token = await _session.GetFreshAccessTokenAsync(cancellationToken);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.EncodedValue);
            return await base.SendAsync(request, cancellationToken);
        }
    }
}
