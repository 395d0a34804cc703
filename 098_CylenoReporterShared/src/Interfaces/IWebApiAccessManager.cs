/*
 * Declares Web API authorization by user name and password or by Windows ClaimsIdentity,
 * permission readiness checks, access-token validation and token refresh.
 */
using System.Threading.Tasks;
using System.Threading;
using System.Security.Claims;
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Interfaces;
public interface IWebApiAccessManager
{
    /// <summary>
    /// Optional arguments default to unlimited domain access, no known identity and no fingerprint.
    /// </summary>
    Task<WebApiTicketInfo> Authorize(
        string fullUserName,
        string password, 
        AccessTokenFlags options,
        string ticketPurpose,
        bool limitedDomainAccess = false,
        LoginIdentity knownIdentity = null,
        WebClientFingerprint clientFingerprint = null,
        CancellationToken cancel = default);

    /// <summary>
    /// Instead of a user name and password, this overload authorizes from an existing
    /// ClaimsIdentity.
    /// </summary>
    Task<WebApiTicketInfo> Authorize(ClaimsIdentity winIdentity, AccessTokenFlags options, string ticketPurpose, bool limitedDomainAccess = false, WebClientFingerprint clientFingerprint = null, CancellationToken cancel = default);

    Task<bool> IsUserPermissionsReady(string userSid);

    /// <summary>
    /// The protection token and fingerprint are optional, and validation yields a ClaimsPrincipal.
    /// </summary>
    Task<ClaimsPrincipal> ValidateAccessToken(string accessTokenStr, string protectionToken = null, WebClientFingerprint clientFingerprint = null, CancellationToken cancel = default);
    /// <summary>
    /// isSharedToken has no default, so every refresh must say whether the token is shared.
    /// </summary>
    Task<WebApiTicketInfo> RefreshToken(string refreshToken, bool isSharedToken, string protectionToken = null, WebClientFingerprint clientFingerprint = null, CancellationToken cancel = default);
}
