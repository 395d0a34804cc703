/*
 * Wraps the token logic behind a static, process-wide setup that SetConfig must build before any
 * other call. Each public method starts a logged operation and hands the work to the shared
 * TokenProviderImpl. On success it records a summary as the operation's finish text. On failure it
 * records the message, logs the full exception only when DetailedLogging is on, and rethrows.
 * Access-token validation and token refresh go through two TokensCache instances keyed by the raw
 * token string and the JWT Id, so repeated calls with the same token can reuse one result. The
 * last four methods skip logging and caching and call the JWT handler directly.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

using MelneRio.TokenProvider.Db;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;

namespace MelneRio.TokenProvider;

public class AccessTokenProvider : IAccessTokenProvider
{
    /// <summary>
    /// Created once when the type is first used, so the logger exists before SetConfig runs and can
    /// be used by it.
    /// </summary>
    private static ILogger Log { get; } = LogProvider.GetLogger(null, "TokenProvider", 1);

    /// <summary>
    /// These four fields stay null until SetConfig assigns them, so calling any method that uses
    /// them before SetConfig dereferences a null.
    /// </summary>
    private static JwtTokenHandlerAdapter _tokenHandler = null!;
    private static TokenProviderImpl _tokenProviderImpl = null!;
    private static TokensCache<(DbAccessToken rec, JwtSecurityToken jwt)> _accessTokensCache = null!;
    private static TokensCache<JwtTokenPair> _refreshTokensCache = null!;

    private static TokenSettings? _config;
    /// <summary>
    /// Reading Config before SetConfig throws InvalidOperationException instead of returning null.
    /// </summary>
    internal static TokenSettings Config => _config ?? throw new InvalidOperationException("Token provider is not configured");
    internal static string SqlConnectionString => Config.SqlConnectionString;

    /// <summary>
    /// Replaces all static state; a second call builds new caches, so entries cached under the
    /// previous settings are dropped.
    /// </summary>
    public static void SetConfig(TokenSettings config)
    {
        // The null check comes before the assignment, so a null argument throws and the previous
        // configuration stays in place.
        _config = config ?? throw new ArgumentNullException(nameof(config));

        LogInitializer.InitLogger(config);

        // Makes the IdentityModel library put token and claim details into its exception and log
        // messages instead of masking them.
        Microsoft.IdentityModel.Logging.IdentityModelEventSource.ShowPII = true;

        // The handler is built first because TokenProviderImpl receives it; both caches then get
        // RefreshTokenReuseInterval as their time setting.
        _tokenHandler = new JwtTokenHandlerAdapter(Config);
        _tokenProviderImpl = new TokenProviderImpl(Config, _tokenHandler);
        _accessTokensCache = new TokensCache<(DbAccessToken rec, JwtSecurityToken jwt)>(
            Config.RefreshTokenReuseInterval, Log.ForSourceContext("AccessTokensCache"));
        _refreshTokensCache = new TokensCache<JwtTokenPair>(
            Config.RefreshTokenReuseInterval, Log.ForSourceContext("RefreshTokensCache"));
    }

    public async Task<JwtTokenPair> CreateTokenPair(TokenRequestData request, CancellationToken cancel = default)
    {
        // The request is serialized as the operation's start text; disposing the operation at the
        // end of the method finishes it with whatever FinishOperationText holds by then.
        using var operation = Log.Operation(JsonSerializer.Serialize(request), null, nameof(CreateTokenPair));
        try
        {
            var pair = await _tokenProviderImpl.CreateTokenPair(request, cancel);

            // GetInfoString may return null, so an empty string is stored instead.
            operation.FinishOperationText = pair.GetInfoString(Config.DetailedLogging, _tokenHandler) ?? "";
            return pair;
        }
        catch (Exception ex)
        {
            operation.FinishOperationText = ex.Message;
            // The exception object is passed only with DetailedLogging; otherwise only the joined
            // message chain from GetMaxMessage is logged. The bare throw keeps the original stack
            // trace.
            Log.Error(Config.DetailedLogging ? ex : null, "Failed to create tokens: {ErrorMessage}", ex.GetMaxMessage());
            throw;
        }
    }

    public async Task<JwtTokenPair?> TryGetTokenPair(int? tokenId, CancellationToken cancel = default)
    {
        // A null id returns null at once, without starting a log operation or calling the
        // implementation.
        if (tokenId == null)
            return null;

        using var operation = Log.Operation($"TokenId: \"{tokenId}\"", null, nameof(TryGetTokenPair));
        try
        {
            var pair = await _tokenProviderImpl.TryGetTokenPair(tokenId, cancel);

            operation.FinishOperationText = pair.GetInfoString(Config.DetailedLogging, _tokenHandler) ?? "";
            return pair;
        }
        catch (Exception ex)
        {
            operation.FinishOperationText = ex.Message;
            Log.Error(Config.DetailedLogging ? ex : null, "Failed to get tokens: {ErrorMessage}", ex.GetMaxMessage());
            throw;
        }
    }

    public async Task<(DbAccessToken rec, ClaimsPrincipal principal)> ReadAndValidateAccessToken(
        string jwtString, CancellationToken cancel = default)
    {
        // The token is only parsed here, not validated, to get text for the log and an Id for the
        // cache key; jwt is null when parsing fails.
        var jwt = JwtHelpers.TryParseToken(jwtString, Config.DetailedLogging);
        using var operation = Log.Operation($"JWT:{jwt}", null, nameof(ReadAndValidateAccessToken));
        try
        {
            // On a cache miss the factory receives the token string and cancellation token and
            // runs the full read and validation.
            var result = await _accessTokensCache.GetOrAddAsync(jwtString, jwt?.Id, async (t, c) =>
            {
                return await _tokenProviderImpl.ReadAndValidateAccessToken(t, c);
            }, cancel);

            operation.FinishOperationText = result.jwt.GetInfo(Config.DetailedLogging);
            // A new principal is built on each call from the claims of the cached JWT, with "JWT"
            // as the authentication type.
            return (result.rec, new ClaimsPrincipal(new ClaimsIdentity(result.jwt.Claims, "JWT")));
        }
        catch (Exception ex)
        {
            operation.FinishOperationText = ex.Message;
            Log.Warning(Config.DetailedLogging ? ex : null, "Access token validate error: {ErrorMessage}", ex.GetMaxMessage());
            throw;
        }
    }

    public async Task<JwtSecurityToken> ValidateAccessToken(string token, CancellationToken cancel = default)
    {
        var jwt = JwtHelpers.TryParseToken(token, Config.DetailedLogging);
        using var operation = Log.Operation($"JWT:{jwt}", null, nameof(ValidateAccessToken));
        try
        {
            // Uses the same cache as ReadAndValidateAccessToken, so a token validated by either
            // method can be served to the other.
            var result = await _accessTokensCache.GetOrAddAsync(token, jwt?.Id, async (t, c) =>
            {
                return await _tokenProviderImpl.ReadAndValidateAccessToken(t, c);
            }, cancel);

            operation.FinishOperationText = result.jwt.GetInfo(Config.DetailedLogging);
            return result.jwt;
        }
        catch (Exception ex)
        {
            operation.FinishOperationText = ex.Message;
            Log.Warning(Config.DetailedLogging ? ex : null, "Access token validate error: {ErrorMessage}", ex.GetMaxMessage());
            throw;
        }
    }

    public async Task<JwtTokenPair> TryRefreshToken(string jwtString, bool isSharedToken, CancellationToken cancel = default)
    {
        var jwt = JwtHelpers.TryParseToken(jwtString, Config.DetailedLogging);
        // When parsing fails, the log shows the raw token string instead of an empty value.
        using var operation = Log.Operation($"isSharedToken:{isSharedToken} JWT:{jwt?.ToString() ?? jwtString}", null, nameof(TryRefreshToken));
        try
        {
            // Without a parsed Id the raw string becomes the second key as well; isSharedToken
            // reaches the implementation only through the lambda's closure.
            var result = await _refreshTokensCache.GetOrAddAsync(jwtString, jwt?.Id ?? jwtString, async (t, c) =>
            {
                return await _tokenProviderImpl.TryRefreshToken(t, isSharedToken, c);
            }, cancel);

            operation.FinishOperationText = result.GetInfoString(Config.DetailedLogging, _tokenHandler) ?? "";
            return result;
        }
        catch (Exception ex)
        {
            operation.FinishOperationText = ex.Message;
            Log.Warning(Config.DetailedLogging ? ex : null, "Unable to refresh tokens: {ErrorMessage}", ex.GetMaxMessage());
            throw;
        }
    }

    public async Task<bool> TryRevokeTickets(string? token = null, string? userSid = null,
        int? onlyForUserId = null, CancellationToken cancel = default)
    {
        // Only non-empty parts are joined, because null pieces concatenate as empty. For example,
        // token null, userSid "S" and onlyForUserId 5 give " userSid:S onlyForUserId:5".
        using var operation = Log.Operation(
            token.IfNotEmpty(_ => $"token: {JwtHelpers.TryParseToken(token, Config.DetailedLogging)}") +
            userSid.IfNotEmpty(v => " userSid:" + v) +
            onlyForUserId.IfNotNull(v => $" onlyForUserId:{v}"),
            null, nameof(TryRevokeTickets));
        try
        {
            var revoked = await _tokenProviderImpl.TryRevokeTickets(token, userSid, onlyForUserId, cancel);

            operation.FinishOperationText = $"Revoked: {revoked}";
            return revoked;
        }
        catch (Exception ex)
        {
            operation.FinishOperationText = ex.Message;
            Log.Error(Config.DetailedLogging ? ex : null, "Failed to revoke token: {ErrorMessage}", ex.GetMaxMessage());
            throw;
        }
    }

    public async Task DeleteToken(int tokenId, CancellationToken cancel = default)
    {
        // This overload takes the operation name first and the detail text second, unlike the
        // other methods.
        using var operation = Log.Operation("DeleteToken", $"Token {tokenId}");
        try
        {
            await _tokenProviderImpl.DeleteToken(tokenId, cancel);
        }
        catch (Exception ex)
        {
            operation.FinishOperationText = ex.Message;
            Log.Error(Config.DetailedLogging ? ex : null, "Failed to delete token: {ErrorMessage}", ex.GetMaxMessage());
            throw;
        }
    }

    public async Task SetTokenState(int tokenId, bool? disabled, CancellationToken cancel = default)
    {
        using var operation = Log.Operation("SetTokenState", $"Token {tokenId} disabled:{disabled}");
        try
        {
            await _tokenProviderImpl.SetTokenState(tokenId, disabled, cancel);
        }
        catch (Exception ex)
        {
            operation.FinishOperationText = ex.Message;
            Log.Error(Config.DetailedLogging ? ex : null, "SetTokenState error: {ErrorMessage}", ex.GetMaxMessage());
            throw;
        }
    }

    public async Task<int> GetUserTokensCount(string? userSid, bool onlyActiveSessions = false, int? ignoreToken = null, CancellationToken cancel = default)
    {
        using var operation = Log.Operation(
            userSid.IfNotEmpty(v => "userSid: " + v) +
            (onlyActiveSessions ? " onlyActiveSessions:true" : "") +
            ignoreToken.IfNotNull(v => $" ignoreToken:{v}"),
            null, nameof(GetUserTokensCount));
        try
        {
            var cnt = await _tokenProviderImpl.GetUserTokensCount(userSid, onlyActiveSessions, ignoreToken, cancel);

            operation.FinishOperationText = $"Found: {cnt}";
            return cnt;
        }
        catch (Exception ex)
        {
            operation.FinishOperationText = ex.Message;
            Log.Error(Config.DetailedLogging ? ex : null, "GetUserTokensCount error: {ErrorMessage}", ex.GetMaxMessage());
            throw;
        }
    }

    public async Task RecalculateRefreshTokensLifetimes(CancellationToken cancel = default)
    {
        using var operation = Log.Operation((string?)null, null, nameof(RecalculateRefreshTokensLifetimes));
        try
        {
            await _tokenProviderImpl.RecalculateRefreshTokensLifetimes(cancel);
        }
        catch (Exception ex)
        {
            operation.FinishOperationText = ex.Message;
            Log.Error(Config.DetailedLogging ? ex : null, "Failed to recalculate refresh tokens lifetimes: {ErrorMessage}", ex.GetMaxMessage());
            throw;
        }
    }

    public string GetTokenInfo(string token, bool detailed)
    {
        // Parse errors are discarded; an unreadable token yields "N/A".
        var jwt = JwtHelpers.TryParseToken(token, detailed, out _);
        return jwt?.ToString() ?? "N/A";
    }

    public bool CanReadToken(string token)
    {
        return _tokenHandler.CanReadToken(token);
    }

    public bool TryValidateToken(string token, out ClaimsPrincipal? principal,
        out JwtSecurityToken? validatedToken, out Exception? exception)
    {
        return _tokenHandler.TryValidateToken(token, out principal, out validatedToken, out exception);
    }

    public bool IsTokenExpiredAtTime(string token, DateTimeOffset? atTime = null)
    {
        return _tokenHandler.IsTokenExpiredAtTime(token, atTime);
    }
}
