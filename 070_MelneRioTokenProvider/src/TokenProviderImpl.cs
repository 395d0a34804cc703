/*
 * Issues, checks, refreshes and revokes access tokens that are kept as database rows keyed by
 * random GUIDs, and hands them to callers as JWT pairs built by the JwtTokenHandlerAdapter. The
 * adapter signs and reads the JWTs and returns the GUID inside them, and each method uses that
 * GUID to look up the row through DbTokenManager. The database row, not the JWT, holds expiry,
 * flags and claims. Each public method opens and disposes its own TokenSqlAdapter. Most methods
 * turn any other exception into a BadTokenException subtype, so callers catch one family.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using Microsoft.IdentityModel.Tokens;
using Serilog;
using MelneRio.Enums;
using MelneRio.TokenProvider.Db;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;

namespace MelneRio.TokenProvider;

/// <summary>
/// Holds no mutable state of its own, so one instance can serve concurrent calls; all token state
/// lives in the database.
/// </summary>
internal sealed class TokenProviderImpl(TokenSettings config, JwtTokenHandlerAdapter tokenHandler)
{
    private static ILogger Log { get; } = LogProvider.GetLogger(logId: "TokenProvider");

    private readonly TokenSettings _config          = config;
    private readonly JwtTokenHandlerAdapter _tokenHandler = tokenHandler;

    /// <summary>
    /// Persistent tokens get no access expiry and direct-link tokens get no refresh GUID. The
    /// refresh expiry comes from CalcRefreshTokenLifeTime, which returns null for both of those
    /// kinds.
    /// </summary>
    public async Task<JwtTokenPair> CreateTokenPair(TokenRequestData request, CancellationToken cancel = default)
    {
        try
        {
            bool isDirectLink = request.Flags.HasFlag(AccessTokenFlags.DirectLink);
            bool isPersistent = request.Flags.HasFlag(AccessTokenFlags.Persistent);

            // Read once so that Created and Issued hold the same instant.
            var now     = DateTimeOffset.Now;
            // WebApiAccessTokenLifetimeMinutes is added to a DateTimeOffset, so it must be a
            // TimeSpan. The claim dictionary ignores key case, so additional claims that differ
            // only in case collapse into one entry.
            var dbToken = new DbAccessToken
                          {
                              Login                = request.Login,
                              Role                 = request.Role,
                              Sid                  = request.Sid,
                              ReporterUserId       = request.ReporterUserId,
                              Created              = now,
                              Issued               = now,
                              AccessToken          = Guid.NewGuid(),
                              AccessTokenExpires   =  isPersistent ? null : DateTimeOffset.Now + _config.WebApiAccessTokenLifetimeMinutes,
                              RefreshToken         =  isDirectLink ? null : Guid.NewGuid(),
                              RefreshTokenExpires  = CalcRefreshTokenLifeTime(request.Flags, request.Role) is { } lifetime ? now + lifetime : null,
                              ClaimsIdentity       = DictionaryExtensions.FillFromDict(new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase), request.AdditionalClaims)
                                            .SetIfNotEmpty("Purp", request.TokenPurpose),
                              Flags = request.Flags
                          };

            using var sqlAdapter = new TokenSqlAdapter();
            // Expired rows are purged before the insert, using the handler's clock skew as grace.
            await DbTokenManager.ClearOldTokens(sqlAdapter, _tokenHandler.ClockSkew, cancel);
            await DbTokenManager.CreateDbAccessToken(sqlAdapter, dbToken, cancel);

            return _tokenHandler.MakeJwtTokensPair(dbToken);
        }
        catch (Exception ex)
        {
            // A BadTokenException passes through unchanged; any other error is wrapped and keeps
            // its message and inner exception.
            throw ex as BadTokenException ?? new BadTokenException(ex.Message, innerException: ex);
        }
    }

    /// <summary>
    /// A null id returns null without touching the database, and a missing row returns null rather
    /// than throwing. Only database or handler failures raise.
    /// </summary>
    public async Task<JwtTokenPair?> TryGetTokenPair(int? tokenId, CancellationToken cancel = default)
    {
        if (tokenId == null)
        {
            return null;
        }

        try
        {
            using var sqlAdapter = new TokenSqlAdapter();
            var       dbToken    = (await DbTokenManager.FindDbAccessTokens(sqlAdapter, "Where [Id]=@Id", new[] { new SqlParameter("@Id", SqlDbType.Int) { Value = tokenId.Value } }, cancel)).FirstOrDefault();
            if (dbToken == null)
            {
                LogOperation.FinishText = "Not found";
                return null;
            }

            return _tokenHandler.MakeJwtTokensPair(dbToken);
        }
        catch (Exception ex)
        {
            throw ex as BadTokenException ?? new BadTokenException(ex.Message, innerException: ex);
        }
    }

    /// <summary>
    /// The JWT is first checked by the handler, which yields the access-token GUID. The row looked
    /// up by that GUID then decides the outcome: a missing row means revoked (401), a past expiry
    /// means expired (401) and the Disabled flag means forbidden (403). On success the JWT payload
    /// is rewritten from the row.
    /// </summary>
    public async Task<(DbAccessToken, JwtSecurityToken)> ReadAndValidateAccessToken(string jwtString, CancellationToken cancel = default)
    {
        try
        {
            if (!_tokenHandler.ReadIdAndValidateToken(jwtString, out var principal, out var validatedToken, out var id, out var error))
            {
                throw new BadAccessTokenException(innerException: error);
            }

            using var sqlAdapter = new TokenSqlAdapter();

            var tokens = await DbTokenManager.FindDbAccessTokens(sqlAdapter, "Where [AccessToken]=@AccessToken", new[] { new SqlParameter("@AccessToken", SqlDbType.UniqueIdentifier) { Value = id } }, cancel);
            var dbToken = tokens.FirstOrDefault();

            if (dbToken == null)
            {
                throw new BadTokenException("Token has been revoked", httpErrorCode: 401);
            }

            Log.Verbose(() => $"Db token: {dbToken.Id} ({dbToken.Role}, {dbToken.Flags})");

            // A null expiry, as on persistent tokens, skips this check. Example: expires 10:00 UTC
            // with a two-minute tolerance; at 10:01 the token passes, at 10:03 it is rejected.
            if (dbToken.AccessTokenExpires is { } t && t + _config.AccessTokenTimeTolerance < DateTimeOffset.UtcNow)
            {
                throw new BadTokenException("Access token expired", httpErrorCode: 401);
            }

            if (dbToken.Flags.HasFlag(AccessTokenFlags.Disabled))
            {
                throw new BadTokenException("Direct link access has been disabled", httpErrorCode: 403);
            }

            var jwt = (JwtSecurityToken)validatedToken;

            // Payload claims are overwritten with database values, so a change to the row shows up
            // on the next validation without reissuing the JWT.
            jwt.Payload["http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name"] = dbToken.Login.EmptyToNull() ?? "N/A";

            // SelfServiceUser is reported to consumers as the plain User role.
            jwt.Payload["http://schemas.microsoft.com/ws/2008/06/identity/claims/role"] =
                dbToken.Role == AccessTokenRole.SelfServiceUser ? AccessTokenRole.User.ToString() : dbToken.Role.ToString();

            jwt.Payload["http://schemas.xmlsoap.org/ws/2005/05/identity/claims/sid"] = dbToken.Sid ?? "";
            jwt.Payload["Flags"]                                                     = ((int)dbToken.Flags).ToString();
            jwt.Payload["UserId"]                                                    = dbToken.ReporterUserId?.ToString() ?? "";

            // Stored claims are written after the fixed ones, so a stored claim with the same key
            // replaces the value set above.
            foreach (var (key, value) in dbToken.ClaimsIdentity)
            {
                jwt.Payload[key] = value?.ToString() ?? "";
            }

            Log.Info($"Token validation for user {dbToken.Role} '{principal.Identity?.Name ?? "N/A"}' completed");

            return (dbToken, jwt);
        }
        catch (Exception ex)
        {
            // Unlike the other methods, unexpected errors here become BadAccessTokenException
            // instead of the base type.
            throw ex as BadTokenException ?? new BadAccessTokenException(innerException: ex);
        }
    }

    /// <summary>
    /// Accepts either a bare refresh GUID or a signed JWT carrying it. Non-persistent tokens are
    /// rotated: they get a fresh access GUID and expiry and either a fresh refresh GUID or none,
    /// and the row is updated. Persistent tokens are returned as stored.
    /// </summary>
    public async Task<JwtTokenPair> TryRefreshToken(string jwtString, bool isSharedToken, CancellationToken cancel = default)
    {
        try
        {
            // case 1: token is guid (plain text refresh token from database)
            bool tokenIsGuid = Guid.TryParse(jwtString, out var tokenGuid);
            
            // case 2: refresh token is in encrypted form
            if (tokenIsGuid == false && _tokenHandler.ReadIdAndValidateToken(jwtString, out var principal, out var validatedToken, out tokenGuid, out var error) == false)
            {
                // Reached only when the string is neither a GUID nor a valid JWT.
                throw new BadRefreshTokenException(httpErrorCode: 400, innerException: error);
            }

            using var sqlAdapter = new TokenSqlAdapter();

            // Purging first means a refresh token that expired long ago is no longer found and
            // fails as unknown below.
            await DbTokenManager.ClearOldTokens(sqlAdapter, _tokenHandler.ClockSkew, cancel);

            var tokens = await DbTokenManager.FindDbAccessTokens(sqlAdapter, "Where [RefreshToken] = @TokenId",
                                                                 [new SqlParameter("@TokenId", SqlDbType.UniqueIdentifier) { Value = tokenGuid }], cancel);

            // A bare GUID is accepted only if the row opted in with PlainTextRefreshToken, so a
            // GUID that leaked from a JWT cannot be replayed in plain form. Shared links get a
            // friendlier message.
            if (tokens.FirstOrDefault() is not { } dbToken ||
                tokenIsGuid /* token in plain text format */ && !dbToken.Flags.HasFlag(AccessTokenFlags.PlainTextRefreshToken))
            {
                if (isSharedToken)
                {
                    throw new BadRefreshTokenException("Link has expired");
                }

                throw new BadRefreshTokenException();
            }

            if (dbToken.Flags.HasFlag(AccessTokenFlags.Disabled))
            {
                throw new BadTokenException("Direct link access is disabled", httpErrorCode: 400);
            }

            // Persistent tokens keep their existing access GUID with no expiry and are not written
            // back. The row must still carry an access GUID to build the pair.
            if (dbToken.Flags.HasFlag(AccessTokenFlags.Persistent))
            {
                _ = dbToken.AccessToken ?? throw new InvalidOperationException("Persistent token does not contain access token id");
                dbToken.AccessTokenExpires = null;
            }
            else
            {
                // Uses the handler's ClockSkew as grace, not AccessTokenTimeTolerance. A null
                // refresh expiry never expires here.
                if (dbToken.RefreshTokenExpires is { } t && t + _tokenHandler.ClockSkew < DateTimeOffset.UtcNow)
                {
                    throw new BadRefreshTokenException("Refresh token expired", innerException: new Exception("expired by dbToken.RefreshTokenExpires"));
                }

                // The old access GUID stops working once the row is updated, because validation
                // looks rows up by this column.
                dbToken.AccessToken        = Guid.NewGuid();
                dbToken.Issued             = DateTimeOffset.Now;
                dbToken.AccessTokenExpires = DateTimeOffset.Now + _config.WebApiAccessTokenLifetimeMinutes;

                if (dbToken.Flags.HasFlag(AccessTokenFlags.SingleAccessToken))
                {
                    // Single-use refresh stretches the new access token to the refresh deadline
                    // when that is later. Example: access would end at 10:30 and refresh at 12:00,
                    // so access is set to 12:00. The refresh token is then dropped and cannot be
                    // used again.
                    if (dbToken.RefreshTokenExpires is { } a && dbToken.AccessTokenExpires is { } b && a > b)
                    {
                        dbToken.AccessTokenExpires = dbToken.RefreshTokenExpires;
                    }

                    dbToken.RefreshToken        = null;
                    dbToken.RefreshTokenExpires = null;
                }
                else
                {
                    dbToken.RefreshToken        = Guid.NewGuid();
                    // The lifetime is measured from the Issued time just set, so each refresh
                    // starts a full new window.
                    dbToken.RefreshTokenExpires = CalcRefreshTokenLifeTime(dbToken.Flags, dbToken.Role) is { } lifetime ? dbToken.Issued + lifetime : null;
                }

                // Persists the rotated GUIDs; until this succeeds the old refresh GUID stays
                // valid.
                await DbTokenManager.UpdateDbToken(sqlAdapter, dbToken, cancel);
            }

            return _tokenHandler.MakeJwtTokensPair(dbToken);
        }
        catch (Exception ex)
        {
            throw ex as BadTokenException ?? new BadRefreshTokenException(ex.Message, 400, ex);
        }
    }

    /// <summary>
    /// Revokes non-persistent rows that match the user SID (compared case-insensitively) or whose
    /// access or refresh GUID equals the one in the given JWT. A supplied token must validate
    /// first.
    /// </summary>
    public async Task<bool> TryRevokeTickets(string? token = null, string? userSid = null, int? onlyForUserId = default, CancellationToken cancel = default)
    {
        try
        {
            Guid? tokenGuid = null;

            if (!string.IsNullOrEmpty(token))
            {
                if (!_tokenHandler.ReadIdAndValidateToken(token, out _, out _, out var id, out var error))
                {
                    throw new BadAccessTokenException(innerException: error);
                }

                tokenGuid = id;
            }

            using var sqlAdapter = new TokenSqlAdapter();

            var tokens = await DbTokenManager.FindDbAccessTokens(sqlAdapter, """
                                                                             Where
                                                                                     ([Flags] & @FlagPersistent)=0
                                                                             and (
                                                                                     (@UserSid is not null and LOWER([Sid]) = LOWER(@UserSid))
                                                                                 or  (@TokenId is not null and [AccessToken] = @TokenId)
                                                                                 or  (@TokenId is not null and [RefreshToken] = @TokenId)
                                                                                 )
                                                                             """,
                                                                 new[]
                                                                 {
                                                                     new SqlParameter("@TokenId", SqlDbType.UniqueIdentifier) { Value     = tokenGuid },
                                                                     new SqlParameter("@UserSid", SqlDbType.NVarChar, 500) { Value        = userSid },
                                                                     new SqlParameter("@FlagPersistent", SqlDbType.Int) { Value           = AccessTokenFlags.Persistent }
                                                                 }, cancel);

            // The ownership check runs before any delete, so one foreign row aborts the whole
            // revoke with 403 and nothing is removed.
            if (onlyForUserId is not null && tokens.Any(t => t.ReporterUserId != onlyForUserId))
            {
                throw new BadTokenException("Access denied", 403, new Exception("Found token with another userId"));
            }

            LogOperation.FinishText = $"Found {tokens.Count} tickets to remove";
            // False tells the caller that nothing matched; true means at least one row was
            // deleted.
            if (tokens.Count == 0)
            {
                return false;
            }

            // Rows are deleted one at a time without a transaction, so a failure partway leaves
            // the earlier deletions in place.
            foreach (var t in tokens)
            {
                await DbTokenManager.DeleteToken(sqlAdapter, t.Id, cancel);
            }

            return true;
        }
        catch (Exception ex)
        {
            throw ex as BadTokenException ?? new BadTokenException(ex.Message, innerException: ex);
        }
    }

    public async Task DeleteToken(int tokenId, CancellationToken cancel = default)
    {
        try
        {
            using var sqlAdapter = new TokenSqlAdapter();
            await DbTokenManager.DeleteToken(sqlAdapter, tokenId, cancel);
        }
        catch (Exception ex)
        {
            throw ex as BadTokenException ?? new BadTokenException(ex.Message, innerException: ex);
        }
    }

    /// <summary>
    /// A null disabled leaves the flags unchanged but still writes the row back. A missing row
    /// raises an error that is then wrapped into a BadTokenException.
    /// </summary>
    public async Task SetTokenState(int tokenId, bool? disabled, CancellationToken cancel = default)
    {
        try
        {
            using var sqlAdapter = new TokenSqlAdapter();

            var dbToken = (await DbTokenManager.FindDbAccessTokens(sqlAdapter, "Where [Id]=@Id", new[] { new SqlParameter("@Id", SqlDbType.Int) { Value = tokenId } }, cancel)).FirstOrDefault()
                          ?? throw new InvalidOperationException("Token not found");

            if (disabled is not null)
            {
                // Clears the Disabled bit and then sets it again if requested. Example:
                // Persistent|Disabled with disabled=false becomes Persistent.
                dbToken.Flags = (dbToken.Flags & ~AccessTokenFlags.Disabled) | (disabled.Value ? AccessTokenFlags.Disabled : AccessTokenFlags.None);
            }

            await DbTokenManager.UpdateDbToken(sqlAdapter, dbToken, cancel);
        }
        catch (Exception ex)
        {
            throw ex as BadTokenException ?? new BadTokenException(ex.Message, innerException: ex);
        }
    }

    /// <summary>
    /// Counts only Interactive rows for the SID, optionally excluding one row id. A row counts if
    /// its access token is still live or, unless onlyActiveSessions is set, its refresh token is.
    /// An empty SID returns 0 without a query.
    /// </summary>
    public async Task<int> GetUserTokensCount(string userSid, bool onlyActiveSessions = false, int? ignoreToken = null, CancellationToken cancel = default)
    {
        if (string.IsNullOrEmpty(userSid))
        {
            LogOperation.FinishText = "User sid is empty";
            return 0;
        }
        // Created outside the try so the finally block can dispose it after the purge and count.
        var sqlAdapter = new TokenSqlAdapter();
        try
        {
            // Purges expired rows before counting, as the other entry points do.
            await DbTokenManager.ClearOldTokens(sqlAdapter, _tokenHandler.ClockSkew, cancel);

            var tokensCount = await DbTokenManager.CountDbAccessTokens(sqlAdapter,
                                                                       """
                                                                           Where
                                                                               LOWER([Sid]) = LOWER(@UserSid)
                                                                           and (@IgnoreToken is null or [Id]<>@IgnoreToken)
                                                                           and ([Flags] & @FlagInteractiveUser)<>0 
                                                                           and (
                                                                                  (                        [AccessToken]  is not null and ([AccessTokenExpires]  is null or [AccessTokenExpires]  > @UtcNow) )
                                                                               OR (@AccessTokensOnly=0 and [RefreshToken] is not null and ([RefreshTokenExpires] is null or [RefreshTokenExpires] > @UtcNow) )
                                                                               )
                                                                           """,
                                                                       new[]
                                                                       {
                                                                           new SqlParameter("@UserSid", SqlDbType.NVarChar, 500) { Value            = userSid },
                                                                           new SqlParameter("@IgnoreToken", SqlDbType.Int) { Value                  = ignoreToken },
                                                                           new SqlParameter("@FlagInteractiveUser", SqlDbType.Int) { Value          = AccessTokenFlags.Interactive },
                                                                           new SqlParameter("@UtcNow", SqlDbType.DateTimeOffset) { Value            = DateTimeOffset.Now },
                                                                           new SqlParameter("@AccessTokensOnly", SqlDbType.Int) { Value             = onlyActiveSessions ? 1 : 0 }
                                                                       }, cancel);

            LogOperation.FinishText = $"Found: {tokensCount}";
            return tokensCount;
        }
        finally
        {
            sqlAdapter?.Dispose();
        }
    }

    /// <summary>
    /// Recalculates refresh token lifetimes for all active sessions according to current settings
    /// </summary>
    public async Task RecalculateRefreshTokensLifetimes(CancellationToken cancel = default)
    {
        // Only rows that already have a refresh expiry are revisited. Rows whose expiry is null
        // stay untouched even if the settings would now give them one.
        using var sqlAdapter = new TokenSqlAdapter();

        // Get all database tokens that have a refresh token expiration
        var dbTokens = await DbTokenManager.FindDbAccessTokens(
            sqlAdapter, 
            "Where RefreshTokenExpires is not null",
            Array.Empty<SqlParameter>(), 
            cancel);

        // Process each token
        foreach (var dbToken in dbTokens)
        {
            // Calculate what the refresh token lifetime should be according to current settings
            var issuedTime = dbToken.Issued;
            // The cast gives the conditional a nullable type, so a null lifetime clears the stored
            // expiry.
            var newRefreshTokenExpires = CalcRefreshTokenLifeTime(dbToken.Flags, dbToken.Role) is { } lifetime ? issuedTime + lifetime : null as DateTimeOffset?;

            // Skip if lifetime hasn't changed
            if (dbToken.RefreshTokenExpires == newRefreshTokenExpires)
            {
                continue;
            }
                
            // Update refresh token expiration
            Log.Verbose(() => $"Refresh token {dbToken.Id} for {dbToken.Role} \"{dbToken.Login}\" " + $"expiration time changed from {dbToken.RefreshTokenExpires} to {newRefreshTokenExpires}");

            // Each changed row is written separately. A token already past its new deadline is not
            // purged here; ClearOldTokens removes it on a later call.
            dbToken.RefreshTokenExpires = newRefreshTokenExpires;
            await DbTokenManager.UpdateDbToken(sqlAdapter, dbToken, cancel);
        }
    }

    /// <summary>
    /// Returns null, meaning no refresh expiry, for direct-link or persistent flags. Otherwise it
    /// uses the configured override function if one is set, falling back to the fixed
    /// WebApiRefreshTokenLifetimeMinutes. Both CreateTokenPair and refresh rotation depend on this
    /// order.
    /// </summary>
    private TimeSpan? CalcRefreshTokenLifeTime(AccessTokenFlags options, AccessTokenRole role)
    {
        bool isDirectLink = options.HasFlag(AccessTokenFlags.DirectLink);
        bool isPersistent = options.HasFlag(AccessTokenFlags.Persistent);

        return isDirectLink || isPersistent                     ? null
               : _config.CalcRefreshTokenLifeTimeFuncOverride is not null ? _config.CalcRefreshTokenLifeTimeFuncOverride(options, role)
               : _config.WebApiRefreshTokenLifetimeMinutes;
    }
}
