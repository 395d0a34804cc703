/*
 * Exchanges a Windows-authenticated request for bearer tokens. The WindowsIdentity from the
 * current user goes to the access manager with the Windows flag and the client fingerprint. The
 * generated access and refresh tokens, login and role come back as JSON. Any failure is reported
 * to the audit service as a logon failure, using whatever username and SID were read, and is then
 * rethrown.
 */
using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.WebApiService.Models;
using MelneRio.Enums;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.Security.Principal;
using System.Security.Claims;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WinAuthService.Controllers;

[Route("")]
[LoggingAttribute]
[Authorize]
[ApiExplorerSettings(IgnoreApi = true)]
[Produces("application/json")]
[Consumes("application/json")]
public class WinAuthController : Controller
{
    private readonly ICurrentRequestContext _httpContextAccessor;
    private readonly IWebApiAccessManager _accessManager;
    private readonly IAuditService _auditService;

    public WinAuthController(IWebApiAccessManager accessManager, IAuditService auditService,
        ICurrentRequestContext httpContextAccessor)
    {
        _accessManager = accessManager;
        _auditService = auditService;
        _httpContextAccessor = httpContextAccessor;
    }

    [HttpPost]
    [Route("")]
    [SwaggerResponse(200, "Success", typeof(TokenResponse))]
    [SwaggerResponse(400)]
    public async Task<IActionResult> WinAuth([FromForm] TokenRequest request)
    {
        // Both are declared outside the try so the outer catch can audit them; if the identity
        // check fails they stay null, and the audit records "Unknown user" with a null SID.
        string username = null;
        string sid = null;
        try
        {
            var winIdentity = User?.Identity as WindowsIdentity;
            // A principal that is not an authenticated WindowsIdentity fails here with code 401;
            // this skips the inner catch, so there is no delay before the audit.
            if (winIdentity == null || !winIdentity.IsAuthenticated)
                throw new BadRequestException("Authentication failed", 401);

            username = winIdentity.Name;
            sid = winIdentity.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/sid")?.Value;

            try
            {
                var tokenGenerator = await _accessManager.Authorize(
                    winIdentity, AccessTokenFlags.Windows, "WinAuthViaService", false,
                    _httpContextAccessor.TryGetClientFingerprint(),
                    HttpContext.RequestAborted);
                return Ok(new TokenResponse
                {
                    AccessToken = tokenGenerator.JwtAccessToken,
                    RefreshToken = tokenGenerator.JwtRefreshToken,
                    TokenType = "Bearer",
                    ExpiresIn = tokenGenerator.AccessTokenExpiresIn.GetValueOrDefault(),
                    User = tokenGenerator.Identity.Login,
                    UserRole = tokenGenerator.Identity.Role,
                });
            }
            catch (Exception ex)
            {
                // Every failure from Authorize or from building the response waits 3 seconds. UI
                // exceptions keep their own message; all others become a 403 whose message
                // "Authorization failed" is also what the audit records.
                await Task.Delay(3000);
                if (ex.IsUiException())
                    throw;

                throw new BadRequestException("Authorization failed", 403);
            }
        }
        catch (Exception ex)
        {
            _auditService.ReportLogonFailure(AuditSource.GetSource(), new AuditUser(username ?? "Unknown user",
                    sid, _httpContextAccessor.GetRemoteAddress(),
                    AccessTokenRole.None),
                ex.Message);
            // The bare throw keeps the original stack trace after auditing.
            throw;
        }
    }
}
