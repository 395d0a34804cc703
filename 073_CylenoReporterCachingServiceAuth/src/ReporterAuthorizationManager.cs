/*
 * Authorizes reporters. It reads the CrAppId claim from an unverified token, loads that reporter's
 * stored public JWK, and checks the token's signature and lifetime against it. It also issues
 * outgoing tokens signed with a private key that is decrypted from the repository record. Missing
 * claims or reporters throw.
 */
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;

namespace Cyleno.Reporter.CachingService.Authentication;

internal class ReporterAuthorizationManager : IReporterAuthorizationManager
{
    private readonly IReporterRegistrationInfoRepository _registeredReportedRepository;
    private readonly IEncryptionProvider _encryptionProvider;

    public ReporterAuthorizationManager(IReporterRegistrationInfoRepository registeredReportedRepository, IEncryptionProvider encryptionProvider)
    {
        _registeredReportedRepository = registeredReportedRepository;
        _encryptionProvider = encryptionProvider;
    }
        
    public async Task<AuthorizationResult> AuthorizeReporter(string jwtToken)
    {
            
        // Parsing here does not verify the signature. It only exposes the claim needed to find
        // which reporter's key to validate against.
        var jsonWebToken = new JsonWebToken(jwtToken);
        var reporterId = jsonWebToken.Claims.FirstOrDefault(x => String.Equals(x.Type, Constants.CrAppIdClaimName))?.Value;
        if (String.IsNullOrEmpty(reporterId))
        {
            throw new Exception($"Claim {Constants.CrAppIdClaimName} not found");
        }

        var reporter = await _registeredReportedRepository.GetReporter(reporterId)
                       ?? throw new Exception($"Reporter {reporterId} not found");
        
        var reporterJwk = JwkSerializer.FromBase64(reporter.ReporterJwk);
            
        // Issuer and audience are not checked, only lifetime and signature. A failed check returns
        // IsValid false inside the result rather than throwing.
        var tokenValid = await new JsonWebTokenHandler()
            .ValidateTokenAsync(jwtToken,
                new TokenValidationParameters
                {
                    ValidateIssuer = false,
                    ValidateAudience = false,
                    ValidateLifetime = true,
                    ValidateIssuerSigningKey = true,
                    IssuerSigningKey = new RsaSecurityKey(reporterJwk.ToRsaParameters())
                });

        // The result carries the stored ReporterUid, not the id taken from the token.
        var authorizationResult = new AuthorizationResult(tokenValid.IsValid, reporter.ReporterUid);

        return authorizationResult;
    }

    public async Task<string> IssueAuthorizationTokenForReporterClient(string reporterId)
    {
        var reporter = await _registeredReportedRepository.GetReporter(reporterId)
                       ?? throw new Exception($"Reporter {reporterId} not found");

        // This stored key is encrypted JSON, unlike ReporterJwk, which is base64url JSON. The
        // default issue method gives a 3-minute token.
        var cachingServiceJwkKey = JwkSerializer.FromJson(_encryptionProvider.Decrypt(reporter.CachingServiceJwkEncrypted));
        
        return cachingServiceJwkKey.IssueReporterAuthorizationJwt(reporter.CrAppId);
    }

    public async Task<string> IssueAuthorizationTokenForDelayedConnection(Guid reporterId)
    {
        // This looks up reporters that are not yet registered, keyed by Guid rather than the
        // string id.
        var reporter = await _registeredReportedRepository.GetNotRegisteredReporter(reporterId)
                       ?? throw new Exception($"Reporter {reporterId} not found");
        
        var cachingServiceJwkKey = JwkSerializer.FromJson(_encryptionProvider.Decrypt(reporter.DelayedConnectionPrivateKey));
        
        // The token's issuer and CrAppId are the fixed pre-authorization value, not this
        // reporter's id.
        return cachingServiceJwkKey.IssueReporterPreAuthorizationJwt();
    }
}
