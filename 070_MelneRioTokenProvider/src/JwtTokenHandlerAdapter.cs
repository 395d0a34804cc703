using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using Microsoft.IdentityModel.Tokens;
using MelneRio.TokenProvider.Db;

namespace MelneRio.TokenProvider;

/// <summary>
/// Makes and checks the signed JWTs that carry the stored token ids (jti). They are signed with HMAC-SHA256
/// over the web API security key of the settings; a missing key is created and stored through the settings.
/// Expiry is decided by the stored row, so reading a token for its id checks only the signature.
/// </summary>
internal sealed class JwtTokenHandlerAdapter
{
    private readonly JwtSecurityTokenHandler _handler = new() { MapInboundClaims = false };
    private readonly SymmetricSecurityKey _key;

    public TimeSpan ClockSkew { get; } = TokenValidationParameters.DefaultClockSkew;

    public JwtTokenHandlerAdapter(TokenSettings config)
    {
        // Claims keep their own types in the token (the reporter reads ClaimTypes.Role and
        // ClaimTypes.Sid from the validated principal), so none is shortened on the way out.
        _handler.OutboundClaimTypeMap.Clear();

        string key = config.GetWebApiSecurityKeyFunc?.Invoke();
        if (string.IsNullOrEmpty(key))
        {
            key = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
            config.SetWebApiSecurityKeyFunc?.Invoke(key);
        }

        _key = new SymmetricSecurityKey(Convert.FromBase64String(key));
    }

    public JwtTokenPair MakeJwtTokensPair(DbAccessToken dbToken)
    {
        return new JwtTokenPair
        {
            JwtAccessToken = dbToken.AccessToken is { } access ? MakeToken(dbToken, access, dbToken.AccessTokenExpires, true) : null,
            JwtRefreshToken = dbToken.RefreshToken is { } refresh ? MakeToken(dbToken, refresh, dbToken.RefreshTokenExpires, false) : null,
            TokenInfo = dbToken
        };
    }

    private string MakeToken(DbAccessToken dbToken, Guid id, DateTimeOffset? expires, bool withClaims)
    {
        var identity = new ClaimsIdentity();
        identity.AddClaim(new Claim(JwtRegisteredClaimNames.Jti, id.ToString()));
        if (withClaims)
        {
            identity.AddClaim(new Claim(ClaimTypes.Name, dbToken.Login ?? ""));
            identity.AddClaim(new Claim(ClaimTypes.Role, dbToken.Role.ToString()));
            identity.AddClaim(new Claim(ClaimTypes.Sid, dbToken.Sid ?? ""));
            identity.AddClaim(new Claim(ClaimTypesCustom.Flags, ((int)dbToken.Flags).ToString()));
            identity.AddClaim(new Claim(ClaimTypesCustom.UserId, dbToken.ReporterUserId?.ToString() ?? ""));
            foreach (var (key, value) in dbToken.ClaimsIdentity)
                identity.AddClaim(new Claim(key, value ?? ""));
        }

        var descriptor = new SecurityTokenDescriptor
        {
            Subject = identity,
            IssuedAt = dbToken.Issued.UtcDateTime,
            NotBefore = dbToken.Issued.UtcDateTime,
            Expires = expires?.UtcDateTime,
            SigningCredentials = new SigningCredentials(_key, SecurityAlgorithms.HmacSha256)
        };
        // A token without expiry (persistent) gets none: the handler would otherwise add one hour.
        _handler.SetDefaultTimesOnTokenCreation = expires != null;
        return _handler.CreateEncodedJwt(descriptor);
    }

    private TokenValidationParameters Parameters(bool validateLifetime) => new()
    {
        IssuerSigningKey = _key,
        ValidateIssuerSigningKey = true,
        ValidateIssuer = false,
        ValidateAudience = false,
        ValidateLifetime = validateLifetime,
        RequireExpirationTime = false,
        ClockSkew = ClockSkew
    };

    public bool ReadIdAndValidateToken(string token, out ClaimsPrincipal? principal, out SecurityToken? validatedToken, out Guid id, out Exception? error)
    {
        id = Guid.Empty;
        if (!Validate(token, Parameters(false), out principal, out validatedToken, out error))
            return false;
        if (Guid.TryParse(((JwtSecurityToken)validatedToken!).Id, out id))
            return true;
        error = new SecurityTokenException("Token has no id");
        return false;
    }

    public bool TryValidateToken(string token, out ClaimsPrincipal? principal, out JwtSecurityToken? validatedToken, out Exception? exception)
    {
        bool ok = Validate(token, Parameters(true), out principal, out var securityToken, out exception);
        validatedToken = securityToken as JwtSecurityToken;
        return ok;
    }

    private bool Validate(string token, TokenValidationParameters parameters, out ClaimsPrincipal? principal, out SecurityToken? validatedToken, out Exception? error)
    {
        error = null;
        try
        {
            principal = _handler.ValidateToken(token, parameters, out validatedToken);
            return true;
        }
        catch (Exception ex)
        {
            principal = null;
            validatedToken = null;
            error = ex;
            return false;
        }
    }

    public bool CanReadToken(string token) => _handler.CanReadToken(token);

    /// <summary>
    /// A token that cannot be read, or has no expiry, counts as not expired only in the latter case.
    /// </summary>
    public bool IsTokenExpiredAtTime(string token, DateTimeOffset? atTime = null)
    {
        if (!_handler.CanReadToken(token))
            return true;
        var jwt = _handler.ReadJwtToken(token);
        return jwt.Payload.Expiration is { } exp && DateTimeOffset.FromUnixTimeSeconds(exp) < (atTime ?? DateTimeOffset.UtcNow);
    }
}
