using System;
using System.IdentityModel.Tokens.Jwt;
using System.Runtime.InteropServices;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using Microsoft.IdentityModel.Tokens;
using MelneRio.Enums;
using MelneRio.TokenProvider;
using SelvoVio;
using Xunit;
using Impl = cyleno.one.tokenprovider.AccessTokenProvider._Impl;

namespace Collector.Extras.Tests;

/// <summary>
/// The token provider (070) as its bridge (071) makes and configures it for the native side.
/// </summary>
public class TokenProviderTests
{
    /// <summary>
    /// Signs an HMAC-SHA256 JWT carrying a jti and a Name claim. NotBefore sits an hour before the
    /// expiry, so a token given a past expiry is still well-formed and fails only on expiry.
    /// </summary>
    private static string Sign(byte[] key, DateTime expires) =>
        new JwtSecurityTokenHandler().CreateEncodedJwt(new SecurityTokenDescriptor
        {
            Subject = new ClaimsIdentity(new[] { new Claim(JwtRegisteredClaimNames.Jti, Guid.NewGuid().ToString()), new Claim(ClaimTypes.Name, "operator") }),
            NotBefore = expires.AddHours(-1),
            Expires = expires,
            SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(key), SecurityAlgorithms.HmacSha256)
        });

    [Fact]
    public async Task Bridge_configured_provider_checks_tokens_with_the_stored_key_and_issues_only_into_its_store()
    {
        // The native side's part: the provider's _Impl in native memory, constructed and initialized.
        var impl = NativeProvider(out var provider);

        // The provider made the signing key and stored it through the bridge's key proxy.
        var key = Convert.FromBase64String(CommonSettings.TpSecurityKey);
        // 32 bytes make the 256-bit key used for HMAC-SHA256.
        Assert.Equal(32, key.Length);
        Assert.True(provider.TryValidateToken(Sign(key, DateTime.UtcNow.AddMinutes(5)), out var principal, out _, out _));
        // The JWT handler writes ClaimTypes.Name as unique_name, so the name is read back under
        // that claim.
        Assert.Equal("operator", principal!.FindFirst(JwtRegisteredClaimNames.UniqueName)?.Value);
        // A token signed with any other key finds no matching signing key.
        Assert.False(provider.TryValidateToken(Sign(RandomNumberGenerator.GetBytes(32), DateTime.UtcNow.AddMinutes(5)), out _, out _, out var badKey));
        Assert.IsAssignableFrom<SecurityTokenSignatureKeyNotFoundException>(badKey);
        Assert.False(provider.TryValidateToken(Sign(key, DateTime.UtcNow.AddMinutes(-10)), out _, out _, out var expired));
        Assert.IsType<SecurityTokenExpiredException>(expired);

        // Issuing writes the token into the SQL Server store first; with no server it fails as a token error.
        await Assert.ThrowsAsync<BadTokenException>(() => provider.CreateTokenPair(new TokenRequestData { Login = "operator", Role = AccessTokenRole.User }));

        // Releases the Impl allocated in NativeProvider.
        unsafe
        {
            AccessTokenProviderBridge.DestroyAndDeleteImpl((Impl*)impl, 1U);
        }
    }

    private static unsafe IntPtr NativeProvider(out AccessTokenProvider provider)
    {
        // The Impl lives in native memory outside the GC. It must be constructed before Initialize
        // and released only through DestroyAndDeleteImpl.
        var impl = (Impl*)NativeMemory.Alloc(8);
        AccessTokenProviderBridge.ConstructImpl(impl);
        AccessTokenProviderBridge.Initialize(impl);
        provider = AccessTokenProviderBridge.GetProvider((gcroot*)impl);
        return (IntPtr)impl;
    }

    [Fact]
    public void Bridge_builds_the_store_connection_from_the_settings()
    {
        // Quotes around the server and database names are stripped. With the first flag false, the
        // login passed is dropped, so UserID stays empty.
        var windows = new SqlConnectionStringBuilder(AccessTokenProviderBridge.BuildConnectionString(false, "\"sql01\\ONE\"", "\"OneDb\"", "sa", "secret", true, 2, false));
        Assert.Equal(("sql01\\ONE", "OneDb", true, true, SqlConnectionEncryptOption.Strict, ""), (windows.DataSource, windows.InitialCatalog, windows.IntegratedSecurity, windows.MultiSubnetFailover, windows.Encrypt, windows.UserID));

        // With the first flag true, the login and password are used, Encrypt is Optional and the
        // server certificate is trusted.
        var sqlAuth = new SqlConnectionStringBuilder(AccessTokenProviderBridge.BuildConnectionString(true, "sql01", "OneDb", "reporter", "secret", false, 0, true));
        Assert.Equal((false, "reporter", "secret", SqlConnectionEncryptOption.Optional, true), (sqlAuth.IntegratedSecurity, sqlAuth.UserID, sqlAuth.Password, sqlAuth.Encrypt, sqlAuth.TrustServerCertificate));
    }
}
