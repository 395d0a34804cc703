/*
 * Issues and revokes access tokens and completes an OAuth2 sign-in for email settings. CreateToken
 * dispatches on the grant type. Password logins go through Authorize, while refresh,
 * communication, cross-app and share grants go through RefreshToken. Any cookies on the resulting
 * ticket are written to the response before a bearer-token body is returned. RevokeToken audits
 * the logoff, may tell the monitor to free tenant credentials, takes the token from the form or
 * from the reporter_pt cookie, and revokes the matching tickets, deleting that cookie on success.
 * Auth2CompleteSignIn hands the provider's callback values to the email settings and redirects to
 * a message page that reflects the outcome.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Serilog;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using MelneRio.TokenProvider;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.WebApiService.Extensions;
using Cyleno.Reporter.WebApiService.Filters;
using Cyleno.Reporter.WebApiService.Models;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    [ApiController]
    [ApiVersionNeutral]
    [PublicApi]
    [Produces("application/json")]
    [Route("")]
    public class AuthenticationController : BaseController
    {
        /// <summary>
        /// Used by RevokeToken both to count a user's tokens and to revoke tickets.
        /// </summary>
        private readonly IAccessTokenProvider _tokenProvider;
        private readonly IWebApiAccessManager _accessManager;
        /// <summary>
        /// Per-request context: client fingerprint, protection token, user info and audit user all
        /// come from here.
        /// </summary>
        private readonly ICurrentRequestContext _httpContextAccessor;
        private readonly IMonitorTenantAccessor _monitorAccessor;
        private readonly IEmailServiceSettings _emailServiceSettings;
        private readonly IAuditService _auditService;
        private readonly ILogger _log;

        public AuthenticationController(IAccessTokenProvider tokenProvider, 
            IWebApiAccessManager accessManager, 
            ICurrentRequestContext httpContextAccessor, 
            IMonitorTenantAccessor monitorAccessor, 
            IEmailServiceSettings emailServiceSettings, 
            IAuditService auditService,
            ILogger log)
        {
            _tokenProvider = tokenProvider;
            _accessManager = accessManager;
            _httpContextAccessor = httpContextAccessor;
            _monitorAccessor = monitorAccessor;
            _emailServiceSettings = emailServiceSettings;
            _auditService = auditService;
            _log = log;
        }

        /// <summary>
        /// Creates and returns token.
        /// </summary>
        /// <param name="request">
        /// In case of authorize using username/password,
        /// Content-Type header must be set to "application/x-www-form-urlencoded" and "request" is FromForm.
        /// </param>
        [HttpPost]
        [AllowAnonymous]
        [IgnoreSignature]
        [IgnoreLockAccess] // we are always allow authentication
        [AllowWithoutSync] // available before site initialization
        [Route("token")]
        [Consumes("application/x-www-form-urlencoded", "multipart/form-data")]
        [SwaggerOperation(Tags = new[] { "Authentication" })]
        [SwaggerResponse(200, "Success", typeof(TokenResponse))]
        [SwaggerResponse(400)]
        [Produces("application/json")]
        public async Task<IActionResult> CreateToken([FromForm]TokenRequest request)
        {
            WebApiTicketInfo ticket;
            // Grant types are compared case-insensitively, so "Password" and "password" take the
            // same branch.
            if (String.Equals(request.GrantType, "password", StringComparison.InvariantCultureIgnoreCase))
            {
                // Missing credentials are rejected with BadRequestException before any
                // authorization call is made.
                if (String.IsNullOrEmpty(request.Username))
                    throw new BadRequestException("Username is missing");
                if (String.IsNullOrEmpty(request.Password))
                    throw new BadRequestException("Password is missing");
                // UiLogin true requests the Cookie flag and the "UIViaService" label; false or
                // null gives no flags and "WebApiViaService".
                ticket = await _accessManager.Authorize(
                    request.Username, 
                    request.Password,
                    request.UiLogin == true ? AccessTokenFlags.Cookie : AccessTokenFlags.None,
                    request.UiLogin == true ? "UIViaService" : "WebApiViaService",
                    false,
                    null,
                    _httpContextAccessor.TryGetClientFingerprint(),
                    RequestCancel);

                // Authorize can return a ticket whose identity is not authorized instead of
                // throwing; the identity's own error is thrown when present, otherwise a generic
                // access-denied exception.
                if (!ticket.Identity.IsAuthorized)
                    throw ticket.Identity.AuthenticationError
                        ?? new AccessDeniedException("Login failed. Access denied.");
            }
            else if (String.Equals(request.GrantType, "refresh_token", StringComparison.InvariantCultureIgnoreCase))
            {
                // Plain refresh passes false and supplies the request's protection token and
                // fingerprint; the communication, cross-app and share branches pass true with null
                // for both.
                ticket = await _accessManager.RefreshToken(
                    request.RefreshToken,
                    false,
                    _httpContextAccessor.GetProtectionToken(),
                    _httpContextAccessor.TryGetClientFingerprint(),
                    RequestCancel);
            }
            else if (request.GrantType.EqualsInv("communication_token", true)
                || request.GrantType.EqualsInv("cross_app_token", true))
            {
                // Communication and cross-app tokens arrive in JwtToken, not RefreshToken.
                ticket = await _accessManager.RefreshToken(
                    request.JwtToken,
                    true,
                    null,
                    null,
                    RequestCancel);

                _log.Info($"Authenticated communication token {ticket.Identity?.Login}");
            }
            else if (String.Equals(request.GrantType, "share_token", StringComparison.InvariantCultureIgnoreCase))
            {
                ticket = await _accessManager.RefreshToken(
                    request.RefreshToken,
                    true,
                    null,
                    null,
                    RequestCancel);
            }
            else
            {
                // Any grant type not matched above ends here with a 400 and a JSON error body, and
                // no ticket is created.
                return BadRequest(new
                {
                    error = "Missing or unknown grant type"
                });
            }

            // "cookies" property will be set only in case of "UI Login"
            if (ticket.Cookies != null)
            {
                // Each cookie on the ticket is added to the response through AppendDto.
                foreach (var cookie in ticket.Cookies)
                {
                    Response.Cookies.AppendDto(cookie);
                }
            }

            // The token type is always "Bearer"; ExpiresIn becomes 0 when the ticket carries no
            // access-token expiry.
            return Ok(new TokenResponse
            {
                AccessToken = ticket.JwtAccessToken,
                RefreshToken = ticket.JwtRefreshToken,
                TokenType = "Bearer",
                ExpiresIn = ticket.AccessTokenExpiresIn ?? 0,
                User = (string)ticket.Identity.Login,
                UserRole = ticket.Identity.Role
            });
        }

        /// <summary>
        /// Revokes token(s).
        /// </summary>
        [HttpPost]
        [IgnoreSignature]
        [IgnoreLockAccess] // we are always allow the signing out for users who are blocked
        [AllowWithoutSync] // available before site initialization
        [Route("revoke")]
        [Consumes("application/x-www-form-urlencoded", "multipart/form-data")]
        [SwaggerOperation(Tags = new[] { "Authentication" })]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(400)]
        [Produces("application/json")]
        public async Task<IActionResult> RevokeToken([FromForm] TokenRevokeRequest request)
        {
            // A missing form model returns 400 before any audit or revocation happens.
            if (request == null)
                return BadRequest();
            var userInfo = _httpContextAccessor.GetUserInfo();

            // The logoff is audited before revocation is attempted, so it is recorded even when
            // revocation later fails.
            _auditService.ReportLogoffAction(AuditSource.GetSource(), _httpContextAccessor.TryGetAuditUser());

            // if it is limited user (SaaS Provider Portal, Tenant) - let monitor know to free credentials
            try
            {
                // The monitor is asked to free credentials only for a limited user whose token
                // count is exactly 1 before revocation; a failure here is logged as a warning and
                // does not stop the revocation.
                if (userInfo.UserRoleType == AccessTokenRole.LimitedUser
                    && (await _tokenProvider.GetUserTokensCount(userInfo.Sid)) == 1)
                {
                    await _monitorAccessor.FreeTenantCredentials();
                }
            }
            catch (Exception ex)
            {
                _log.FunctionWarning("Unable to notify monitor service: " + ex.Message, nameof(RevokeToken));
            }

            // With cookie authentication requested, an "at" value in the reporter_pt cookie
            // replaces the token sent in the form.
            var token = request.Token;
            // check if HTTP session end point and CorrelationId exists
            if (request.CookieAuthentication == true 
                && Request.Cookies.TryReadCookieDtoValues("reporter_pt", out var cookiesDict)
                && cookiesDict.TryGetValue("at", out var cookieAccessToken))
            {
                token = cookieAccessToken;
            }
            
            // revoke all tickets related to specified session
            var userSid = token.IsEmpty() ? request.UserSid : null;
            // Administrators and users with a negative id pass null instead of their id; the user
            // SID from the form is used only when no token was found.
            int? userId = userInfo.UserRoleType == AccessTokenRole.Administrator || userInfo.UserId < 0 ? (int?)null : userInfo.UserId;
            bool revoked = await _tokenProvider.TryRevokeTickets(token, userSid, userId);
            // Only a successful revocation deletes the reporter_pt cookie; a failed one returns
            // 400 and leaves the cookie in place.
            if (revoked)
            {
                Response.Cookies.Delete("reporter_pt");
                return Ok();
            }
            return BadRequest();
        }
        
        /// <summary>
        /// The query names are the OAuth2 authorization-response fields error, error_description,
        /// code and state; the action allows anonymous callers.
        /// </summary>
        [HttpGet("oauth2/email/signincompletion")]
        [AllowAnonymous]
        [PrivateApi]
        [SwaggerOperation(Tags = new[] { "Authentication" })]
        /// <summary>
        /// Completes account sign in procedure
        /// </summary>
        /// <param name="error">Error code</param>
        /// <param name="errorDescription">Error description</param>
        /// <param name="code">Authorization code</param>
        /// <param name="state">State value</param>
        public async Task<IActionResult> Auth2CompleteSignIn(
            [FromQuery(Name = "error")] string error = null,
            [FromQuery(Name = "error_description")] string errorDescription = null,
            [FromQuery(Name = "code")] string code = null,
            [FromQuery(Name = "state")] string state = null,
            CancellationToken cancelToken = default)
        {
            // A state plus at least one of error or code is required; otherwise the browser is
            // sent to the 404 message page.
            if ((error.IsEmpty() && code.IsEmpty()) || state == null)
            {
                return Redirect($"/Pages/Message?404");
            }

            // The result is saved before choosing a redirect, so a provider error is stored too;
            // an exception while saving redirects with its message URL-encoded.
            try
            {
                await _emailServiceSettings.SaveSignInResultAsync(state, code, error, errorDescription, cancelToken);
            }
            catch (Exception ex)
            {
                return Redirect($"/Pages/Message?oauthfailed&text=" + WebUtility.UrlEncode(ex.Message));
            }

            // A provider error leads to "oauthfailed" with its description; otherwise the sign-in
            // is reported as completed.
            if (error.NotEmpty())
            {
                return Redirect($"/Pages/Message?oauthfailed&text=" + WebUtility.UrlEncode(errorDescription));
            }

            return Redirect($"/Pages/Message?oauthcompleted");
        }
    }
}
