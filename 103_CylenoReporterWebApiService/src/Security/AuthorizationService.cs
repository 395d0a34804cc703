/*
 * Authorizes a request without evaluating its requirements or policy. A user passes when an
 * authenticated claims identity carries a role claim that parses to a known AccessTokenRole. For
 * endpoints whose Authorize attribute names the Negotiate scheme, a user also passes when a
 * Windows login through WindowsLoginProvider yields a known role. Each decision runs inside a
 * logged operation whose finishing text records the outcome. That operation goes to the
 * notifications log for notification connections and to the web log otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Logging;
using Serilog;
using MelneRio.Enums;
using Cyleno.Reporter.GrpcShared.WinApiToken;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;
using ILogger = Serilog.ILogger;

namespace Cyleno.Reporter.WebApiService.Security
{
    public class AuthorizationService : IAuthorizationService
    {
        private static readonly ILogger WebLog = LogProvider.GetLogger();
        private static readonly ILogger NotificationsLog = LogProvider.GetLogger("Cyleno.Reporter.Notifications");
        private readonly ICurrentRequestContext _currentRequestContext;
        private readonly WindowsLoginProvider _windowsProvider;

        public AuthorizationService(ILogger<AuthorizationService> logger, ICurrentRequestContext currentRequestContext)
        {
            _currentRequestContext = currentRequestContext;
            _windowsProvider = new WindowsLoginProvider(LogProvider.GetLogger());
        }

        public async Task<AuthorizationResult> AuthorizeAsync(System.Security.Claims.ClaimsPrincipal user, object resource, IEnumerable<IAuthorizationRequirement> requirements)
        {
            // The same log choice is made in JwtWithCookieHandler, so a notifications request's
            // authentication and authorization land in one log.
            ILogger log = _currentRequestContext.RequestIsNotificationConnection ? NotificationsLog : WebLog;
            using (var operation = log.Operation($"Path [{_currentRequestContext.RequestPath}]"))
            {
                // The role claim is checked first, so a principal that already has a valid role
                // never triggers a Windows login.
                var userRole = FindUserRole(user);
                if (userRole != AccessTokenRole.Unknown)
                {
                    operation.FinishOperationText = $"Authorization was successful. {userRole}: \"{user.Identity?.Name}\"";
                    return AuthorizationResult.Success();
                }

                // The Windows path applies only to authenticated users on route endpoints whose
                // Authorize attribute asks for Negotiate; everything else falls through to the
                // failure at the end.
                if (IsNegotiate(user, resource))
                {
                    // An authenticated identity that is not a WindowsIdentity skips the login and
                    // fails below.
                    if(user.Identity is WindowsIdentity winIdentity)
                    {
                        var loginInfo = _windowsProvider.Login(winIdentity, false, false);
                        // A Windows account whose login gives no known role fails here with its
                        // own log text, rather than falling through.
                        if (loginInfo.Role == AccessTokenRole.Unknown)
                        {
                            operation.FinishOperationText = $"Authorization Failed. User: \"{user.Identity?.Name}\" role {AccessTokenRole.Unknown}";
                            return AuthorizationResult.Failed();
                        }

                        operation.FinishOperationText = $"Authorization was successful. {loginInfo}: \"{user.Identity?.Name}\"";
                        return AuthorizationResult.Success();
                    }
                }

                operation.FinishOperationText = $"Authorization Failed. User: \"{user.Identity?.Name}\"";
                return AuthorizationResult.Failed();
            }
        }

        public Task<AuthorizationResult> AuthorizeAsync(System.Security.Claims.ClaimsPrincipal user, object resource, string policyName)
        {
            // The policy name is discarded, so every policy gets the same decision as the
            // requirements overload.
            return AuthorizeAsync(user, resource, (IEnumerable<IAuthorizationRequirement>)null);
        }

        private static bool IsNegotiate(IPrincipal user, object resource)
        {
            // The scheme string is compared whole and ignoring case: "negotiate" matches, but a
            // list such as "Bearer,Negotiate" does not.
            return user?.Identity?.IsAuthenticated is true
                   && resource is RouteEndpoint ep
                   && ep.Metadata.OfType<AuthorizeAttribute>().Any(atr => string.Equals(atr.AuthenticationSchemes, "Negotiate", StringComparison.OrdinalIgnoreCase));
        }

        private static AccessTokenRole FindUserRole(IPrincipal user)
        {
            // Only the first Role claim is read. The parse ignores case and also accepts numeric
            // strings, so "2" parses to the value 2 even if no member has it.
            if (user?.Identity is System.Security.Claims.ClaimsIdentity identity
                && user.Identity.IsAuthenticated
                && identity.FindFirst(System.Security.Claims.ClaimTypes.Role)?.Value is { } roleStr
                && !string.IsNullOrEmpty(roleStr)
                && Enum.TryParse(roleStr, true, out AccessTokenRole role))
            {
                return role;
            }

            return AccessTokenRole.Unknown;
        }
    }
}
