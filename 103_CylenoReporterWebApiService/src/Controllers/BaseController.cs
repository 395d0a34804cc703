/*
 * Gives API controllers the attribute pipeline for logging, model validation and audit events,
 * plus read-only properties that pull the caller's identity claims and the request cancellation
 * token from the current HttpContext. Each property reads the claims again on every access. Where
 * a claim is absent, the name, id, SID and role fall back to ReporterDbContext.DefaultAdmin or a
 * fixed role.
 */
using Microsoft.AspNetCore.Mvc;
using System.Security.Principal;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.WebApiService.Extensions;
using static Cyleno.Reporter.WebApiService.Extensions.AuditEventsMiddleware;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    [Logging, ValidateModelFilter, ApiController]
    [AuditEventsHandler]
    public class BaseController : ControllerBase
    {
        /// <summary>
        /// When HttpContext is null, for example on a controller built outside a request, the
        /// null-conditional makes the token null, so it falls back to CancellationToken.None.
        /// </summary>
        protected CancellationToken RequestCancel
        {
            get
            {
                return HttpContext?.RequestAborted ?? CancellationToken.None;
            }
        }

        protected string UserName
        {
            get
            {
                // If Identity is null, the whole chain is null. The fallback runs whenever
                // EmptyToNull yields null, then DefaultAdmin.Name, and finally "" if that too is
                // null.
                return User.Identity?.Name.EmptyToNull() ?? ReporterDbContext.DefaultAdmin.Name ?? "";
            }
        }

        protected int UserId
        {
            get
            {
                // A missing "UserId" claim resolves to the DefaultAdmin id, so callers always get
                // an int.
                return User.Identity.TryGetInt("UserId") ?? ReporterDbContext.DefaultAdmin.Id;
            }
        }

        protected Guid? UserExtAppUid
        {
            get
            {
                return User.Identity.TryGetGuid("CrAppId");
            }
        }

        protected string UserSid
        {
            get
            {
                return User.Identity.TryGetString("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/sid").EmptyToNull()
                    ?? ReporterDbContext.DefaultAdmin.Sid ?? "";
            }
        }

        protected One.Enums.AccessTokenRole UserRole
        {
            get
            {
                // Without a parseable role claim, the caller is treated as ReigsteredUser.
                return User.Identity.TryGetEnum<One.Enums.AccessTokenRole>("http://schemas.microsoft.com/ws/2008/06/identity/claims/role") ?? One.Enums.AccessTokenRole.ReigsteredUser;
            }
        }

        protected UserIdentity UserIdentity
        {
            get
            {
                return User.Identity.ToUserIdentity();
            }
        }

        protected int? SharedDashboardId
        {
            get
            {
                // Stays null when the claim is absent; unlike the identity properties, it has no
                // fallback.
                return User.Identity.TryGetInt("SharedDashboardId");
            }
        }

        protected int? SharedReportId
        {
            get
            {
                return User.Identity.TryGetInt("SharedReportId");
            }
        }
    }
}
