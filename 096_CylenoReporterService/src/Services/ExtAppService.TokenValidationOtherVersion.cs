/*
 * Validates an external application's JWT and returns its app data, or throws. The app id claim is
 * read from the still-unverified token only to choose which signing keys to try: the database
 * record's public key, plus a certificate key for two known app ids. The token is then verified
 * against those keys, and the result takes its type, name claim, uid and user id from the record
 * and claims. Any failure is logged, then rethrown or wrapped.
 */
using System.Security.Claims;
using System.Security.Cryptography.X509Certificates;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json.Linq;
using System.IdentityModel.Tokens.Jwt;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.GrpcShared.Stub.UserAccount;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Exceptions.Authorization;
using Cyleno.Reporter.Permissions;
using Serilog;
using Cyleno.Reporter.Shared.Enums;
using SelvoVio;
using MelneRio.TokenProvider;
using Cyleno.Reporter.Entities.Internal;
using Cyleno.Reporter.Shared.Exceptions.Scheduler;
using Cyleno.Reporter.Tasks;
using Cyleno.Reporter.Tasks.Behaviors;
using Cyleno.StructuredLogging.Context;

namespace Cyleno.Reporter.Service.Services;

public partial class ExtAppService : IExtAppService
{
    public async Task<ExtAppTokenData?> ValidateExtAppToken(string token, CancellationToken cancel)
    {
        var jwt = JwtHelpers.TryParseToken(token, true);
        using var _ = TokenLog.Operation($"{jwt}", null, nameof(ValidateExtAppToken));
        try
        {
            // Until ValidateToken succeeds below, this value is unconfirmed and only selects
            // candidate keys.
            var extAppUid = jwt?.Payload.TryGetGuid("CrAppId");

            var jsonWebKeyList = new List<JsonWebKey>();

            await using var reporterContext = new ReporterDbContext();
            // Testing extAppUid inside the filter makes the query match nothing when the claim is
            // missing. Only a record that is not deleted and has a non-empty public key counts.
            var extAppAuths = await reporterContext.ExtAppAuth
                .AsNoTracking()
                .Where(a => extAppUid != null && a.CrossAppUid == extAppUid && !string.IsNullOrEmpty(a.JsonWebKeyPublic) && a.DeleteTime == null)
                .Select(a => new { a.CrossAppUid, a.AppType, a.JsonWebKeyPublic })
                .FirstOrDefaultAsync(cancel);

            if (extAppAuths?.JsonWebKeyPublic != null)
            {
                jsonWebKeyList.Add(new JsonWebKey(extAppAuths.JsonWebKeyPublic));
            }

            // A token with no app id claim still gets the Vdro key to validate against, though
            // building the result below then throws for the missing uid.
            if (!extAppUid.HasValue || extAppUid == VdroCrossApplicationUid)
            {
                FillJsonWebKey("VdroJKey", jsonWebKeyList, _certUtil.GetOrCreateCommunicationCert);
            }

            if (extAppUid == ReporterCachingServiceCrossApplicationUid)
            {
                FillJsonWebKey(
                    "ReporterCachingServiceJKey",
                    jsonWebKeyList,
                    _certUtil.TryGetReporterCachingServiceCert);
            }

            // Only the signing key is enforced; issuer and audience are not checked, and the
            // library's default lifetime check stays on.
            var validationParameters = new TokenValidationParameters()
            {
                ValidateIssuerSigningKey = true,
                ValidateIssuer = false,
                ValidateAudience = false,
                IssuerSigningKeys = jsonWebKeyList,
            };

            var principal = _tokenHandler.ValidateToken(token, validationParameters, out var _);

            // The record's type wins; without a record, the Vdro uid maps to Vdro, the
            // caching-service uid to CachingService, and anything else to Unknown.
            return new ExtAppTokenData()
            {
                AppType = extAppAuths?.AppType
                          ?? (extAppUid == VdroCrossApplicationUid
                              ? CrossAppTypeEnum.Vdro
                              : extAppUid == ReporterCachingServiceCrossApplicationUid
                                  ? CrossAppTypeEnum.CachingService
                                  : CrossAppTypeEnum.Unknown),
                ExtAppName = principal.FindFirst(ClaimTypes.Name)?.Value.EmptyToNull()
                             ?? throw new BadTokenException("Failed to authorize the application token. Cannot find the application name."),
                ExtAppUid = extAppUid ?? throw new BadTokenException("Failed to authorize the application token. Cannot find the application UID."),
                ExtAppUserId = await GetExtAppUserId(reporterContext, extAppUid, cancel),
            };
        }
        catch (Exception e)
        {
            TokenLog.Warning(CommonSettings.DetailedLogging ? e : null, "Token validation failed: {ErrorMessage}", e.Message);

            // UI exceptions keep their own message. Everything else, including cancellation,
            // becomes a generic token error that carries the original as its inner exception.
            if (e is BaseUiException)
            {
                throw;
            }

            throw new BadRefreshTokenException("Failed to authorize the application token. The application external token is not valid.", null, e);
        }
    }
}
