/*
 * Replaces ASP.NET Core authorization with a role check. It succeeds when an authenticated claims
 * identity carries a role claim that parses to a role other than None. Otherwise, for an
 * authenticated user on an endpoint carrying [Authorize], it passes a WindowsIdentity to
 * WindowsLoginProvider and succeeds only if the returned role is not None. The policy-name
 * overload ignores the policy and runs the same checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Claims;
using System.Threading.Tasks;
using Cyleno.Reporter.GrpcShared.WinApiToken;
using Cyleno.Reporter.Shared.Interfaces;
using MelneRio.Enums;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Logging;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.WinAuthService;

public class WindowsAuthorizationService : IAuthorizationService
{
    private readonly ILogger _logger;
    private readonly WindowsLoginProvider _windowsProvider;

    public WindowsAuthorizationService(ILogger<WindowsAuthorizationService> logger)
    {
        _logger = logger;
        // The provider is created once per instance with the Serilog logger, not resolved from the
        // container.
        _windowsProvider = new WindowsLoginProvider(LogProvider.GetLogger());
    }

    public async Task<AuthorizationResult> AuthorizeAsync(ClaimsPrincipal user, object resource,
        IEnumerable<IAuthorizationRequirement> requirements)
    {
        // A usable role claim decides success at once without a Windows login lookup.
        var role = FindUserRole(user);
        if (role != AccessTokenRole.None)
        {
            _logger.LogInformation($"Authorization was successful. {role}: '{user.Identity?.Name}'");
            return AuthorizationResult.Success();
        }

        if (IsNegotiate(user, resource))
        {
            if (user.Identity is System.Security.Principal.WindowsIdentity windowsIdentity)
            {
                var loginResult = _windowsProvider.Login(
                    windowsIdentity, false, false);
                // A login that yields role None fails; any other role succeeds.
                if (loginResult.Role == AccessTokenRole.None)
                {
                    _logger.LogInformation("Authorization failed. User: '" + user.Identity?.Name + "' role Unknown");
                    return AuthorizationResult.Failed();
                }

                _logger.LogInformation($"Authorization was successful. {loginResult}: '{user.Identity?.Name}'");
                return AuthorizationResult.Success();
            }
        }

        // Reached by unauthenticated users, endpoints without [Authorize], and non-Windows
        // identities that had no role claim.
        _logger.LogInformation("Authorization failed. User: '" + user.Identity?.Name + "'");
        return AuthorizationResult.Failed();
    }

    public Task<AuthorizationResult> AuthorizeAsync(ClaimsPrincipal user, object resource,
        string policyName)
    {
        // Requirements are passed as null, which is harmless because the other overload never
        // reads them.
        return AuthorizeAsync(user, resource, (IEnumerable<IAuthorizationRequirement>)null);
    }

    private static bool IsNegotiate(System.Security.Principal.IPrincipal user, object resource)
    {
        if (user == null) return false;
        if (!(user.Identity?.IsAuthenticated ?? false)) return false;
        // The authorization middleware may pass the HttpContext as the resource, so it is swapped
        // for its endpoint to read the metadata; a non-route endpoint or a missing one gives
        // false.
        if (resource is HttpContext httpContext)
            resource = httpContext.GetEndpoint();
        if (resource is RouteEndpoint routeEndpoint)
            return routeEndpoint.Metadata.OfType<AuthorizeAttribute>().Any();

        return false;
    }

    private static AccessTokenRole FindUserRole(System.Security.Principal.IPrincipal user)
    {
        if (user?.Identity is ClaimsIdentity identity)
            if (user.Identity.IsAuthenticated)
            {
                var roleClaim = identity.FindFirst(ClaimTypes.Role);
                // Parsing ignores case, and Enum.TryParse also accepts numeric strings; a claim
                // that parses to None still ends as None.
                if (!string.IsNullOrEmpty(roleClaim?.Value) && Enum.TryParse(roleClaim.Value, true, out AccessTokenRole role))
                {
                    return role;
                }
            }

        return AccessTokenRole.None;
    }
}
