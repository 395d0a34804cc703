using System;
using System.IdentityModel.Tokens.Jwt;

namespace MelneRio.TokenProvider;

internal static class JwtHelpers
{
    public static JwtSecurityToken? TryParseToken(string? token, bool detailed) => TryParseToken(token, detailed, out _);

    /// <summary>
    /// Reads the token without validating it, for logs and cache keys; null when it is not a JWT.
    /// </summary>
    public static JwtSecurityToken? TryParseToken(string? token, bool detailed, out Exception? error)
    {
        error = null;
        try
        {
            return string.IsNullOrEmpty(token) ? null : new JwtSecurityTokenHandler().ReadJwtToken(token);
        }
        catch (Exception ex)
        {
            error = ex;
            return null;
        }
    }
}
