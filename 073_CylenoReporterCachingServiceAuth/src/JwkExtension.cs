/*
 * Builds RS256-signed JWTs from an RSA private key held as a JSON Web Key. The issuer and the
 * CrAppId claim both carry the given app id. The helpers turn the key's base64url fields into
 * RSAParameters, which the authorization manager also uses to check signatures.
 */
using System.Security.Claims;
using System.Security.Cryptography;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;

namespace Cyleno.Reporter.CachingService.Authentication;

public static class JwkExtension
{
    public static string IssueReporterAuthorizationJwt(this JsonWebKey privateKey, string appId)
    {
        return IssueReporterAuthorizationJwt(privateKey, appId, TimeSpan.FromMinutes(3));
    }

    public static string IssueReporterAuthorizationJwt(this JsonWebKey privateKey, string appId, TimeSpan tokenLifeTime)
    {
        var jsonWebTokenHandler = new JsonWebTokenHandler();
        // The descriptor sets no Expires, so this handler lifetime decides the expiry. The cast
        // truncates, so 90 seconds becomes 1 minute and anything under a minute becomes 0.
        jsonWebTokenHandler.TokenLifetimeInMinutes = (int)tokenLifeTime.TotalMinutes;
        var securityTokenDescriptor = new SecurityTokenDescriptor
        {
            SigningCredentials = new SigningCredentials(new RsaSecurityKey(privateKey.ToRsaParameters()), "RS256"),
            Issuer = appId,
            Subject = new ClaimsIdentity(new[]
            {
                new Claim(Constants.CrAppIdClaimName, appId),
                new Claim(ClaimTypes.Name, Constants.ServiceNameJwtToken)
            })
        };
            
        return jsonWebTokenHandler.CreateToken(securityTokenDescriptor);
    }
        
    public static string IssueReporterPreAuthorizationJwt(this JsonWebKey privateKey)
    {
        // Every pre-authorization token carries this same fixed value as both issuer and CrAppId,
        // whatever key signs it.
        var randomGuid = "8CDB22C4-5CC8-4275-A5E3-2BD6B07C55F6";
        return IssueReporterAuthorizationJwt(privateKey, randomGuid, TimeSpan.FromMinutes(3));
    }

    #region Helpers

    /// <summary>
    /// Fields absent from the JWK become null. A public-only key therefore yields just Modulus and
    /// Exponent, which is enough for verifying but not for signing.
    /// </summary>
    internal static RSAParameters ToRsaParameters(this JsonWebKey jk)
    {
        return new RSAParameters
        {
            D = Decode(jk.D),
            DP = Decode(jk.DP),
            DQ = Decode(jk.DQ),
            Exponent = Decode(jk.E),
            InverseQ = Decode(jk.QI),
            Q = Decode(jk.Q),
            P = Decode(jk.P),
            Modulus = Decode(jk.N)
        };
    }
        
    private static Byte[]? Decode(string? value)
    {
        // Null stays null instead of being decoded, so missing private fields do not throw here.
        return value is not null ? Base64UrlEncoder.DecodeBytes(value) : null;
    }
    
    #endregion
}
