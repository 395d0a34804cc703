using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Authentication;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using Xunit;

namespace CachingService.Tests;

public class AuthTests
{
    // Stands in for DPAPI (Windows-only): "encrypts" by reversing the text, so a missing Decrypt call shows.
    private sealed class ReversingEncryption : IEncryptionProvider
    {
        public string Encrypt(string data) => new(data.Reverse().ToArray());
        public string Decrypt(string encryptedData) => new(encryptedData.Reverse().ToArray());
    }

    private sealed class Repository : IReporterRegistrationInfoRepository
    {
        public readonly List<RegisteredReporterInfo> Reporters = new();
        public NotRegisteredReporterInfo Pending;
        /// <summary>
        /// Returns null for an unknown app id, as a missing row would.
        /// </summary>
        public Task<RegisteredReporterInfo> GetReporter(string crAppId) => Task.FromResult(Reporters.FirstOrDefault(x => x.CrAppId == crAppId));
        public Task<NotRegisteredReporterInfo> GetNotRegisteredReporter(Guid reporterUid) => Task.FromResult(Pending?.ReporterUid == reporterUid ? Pending : null);
        public Task<IReadOnlyCollection<RegisteredReporterInfo>> GetReporters() => Task.FromResult<IReadOnlyCollection<RegisteredReporterInfo>>(Reporters);
    }

    private static IReporterAuthorizationManager Manager(Repository repository)
    {
        var services = new ServiceCollection()
            .AddSingleton<IReporterRegistrationInfoRepository>(repository)
            .AddSingleton<IEncryptionProvider, ReversingEncryption>()
            .AddAuthenticationManagement(new ConfigurationBuilder().Build());
        return services.BuildServiceProvider().GetRequiredService<IReporterAuthorizationManager>();
    }

    [Fact]
    public async Task IssuedToken_IsAcceptedForTheReporterWhoseKeyItIs()
    {
        var keys = JwkIssuer.IssueKey();
        var uid = Guid.NewGuid();
        var repository = new Repository();
        // The Reporter side stores its public key; the caching service signs with its private key. Here one pair does both.
        repository.Reporters.Add(new RegisteredReporterInfo(uid, "app-1", JwkSerializer.ToBase64(keys.PublicKey),
            new ReversingEncryption().Encrypt(keys.PrivateKey.ToJson()), "https://localhost:1", "thumb"));
        var manager = Manager(repository);

        var token = await manager.IssueAuthorizationTokenForReporterClient("app-1");
        var result = await manager.AuthorizeReporter(token);

        Assert.True(result.Authorized);
        Assert.Equal(uid, result.ReporterUid);
        // The issued token names the reporter through its CrAppId claim.
        Assert.Equal("app-1", new JsonWebToken(token).Claims.Single(c => c.Type == "CrAppId").Value);
    }

    [Fact]
    public async Task ForeignOrExpiredToken_IsRejected_AndUnknownReporterThrows()
    {
        var keys = JwkIssuer.IssueKey();
        var uid = Guid.NewGuid();
        var repository = new Repository();
        // The private key and thumbprint are empty because checking a token needs only the
        // registered public key.
        repository.Reporters.Add(new RegisteredReporterInfo(uid, "app-1", JwkSerializer.ToBase64(keys.PublicKey), "", "https://localhost:1", ""));
        var manager = Manager(repository);

        // A second, unregistered key pair signs a token for the registered app id, so the reporter
        // is found but its public key does not match.
        var foreign = JwkIssuer.IssueKey().PrivateKey.IssueReporterAuthorizationJwt("app-1");
        var foreignResult = await manager.AuthorizeReporter(foreign);
        Assert.False(foreignResult.Authorized);
        // Even when the signature is refused, the result carries the reporter's uid: the reporter
        // is looked up by the CrAppId claim before the signature is checked.
        Assert.Equal(uid, foreignResult.ReporterUid);

        // SetDefaultTimesOnTokenCreation is off so the handler adds no current times of its own;
        // the token keeps only the window below, which ended an hour ago.
        var expired = new JsonWebTokenHandler { SetDefaultTimesOnTokenCreation = false }.CreateToken(new SecurityTokenDescriptor
        {
            SigningCredentials = new SigningCredentials(keys.PrivateKey, "RS256"),
            Subject = new ClaimsIdentity(new[] { new Claim("CrAppId", "app-1") }),
            NotBefore = DateTime.UtcNow.AddHours(-2),
            Expires = DateTime.UtcNow.AddHours(-1),
        });
        Assert.False((await manager.AuthorizeReporter(expired)).Authorized);

        // An app id with no registered reporter throws instead of returning an unauthorized
        // result.
        await Assert.ThrowsAnyAsync<Exception>(() => manager.AuthorizeReporter(keys.PrivateKey.IssueReporterAuthorizationJwt("app-2")));
    }

    [Fact]
    public async Task DelayedConnectionToken_IsSignedWithThePendingReportersKey()
    {
        var keys = JwkIssuer.IssueKey();
        var uid = Guid.NewGuid();
        var repository = new Repository { Pending = new NotRegisteredReporterInfo(uid, "https://localhost:1", new ReversingEncryption().Encrypt(keys.PrivateKey.ToJson())) };

        var token = await Manager(repository).IssueAuthorizationTokenForDelayedConnection(uid);

        // Issuer and audience checks are off, so only the signature against the pending reporter's
        // public key is tested.
        var validation = await new JsonWebTokenHandler().ValidateTokenAsync(token, new TokenValidationParameters
        {
            ValidateIssuer = false, ValidateAudience = false, IssuerSigningKey = keys.PublicKey,
        });
        Assert.True(validation.IsValid);
        // A uid with no pending reporter throws.
        await Assert.ThrowsAnyAsync<Exception>(() => Manager(repository).IssueAuthorizationTokenForDelayedConnection(Guid.NewGuid()));
    }
}
