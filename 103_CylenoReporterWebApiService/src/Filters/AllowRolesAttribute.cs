/*
 * Restricts controllers or actions to given token roles through a nested authorization filter that
 * MVC creates per use, taking the configuration service from dependency injection. The filter
 * reads the role claim, remaps chatbot roles from the current chatbot configuration, and admits
 * the role if it is listed or is Admin; otherwise it sets a 403 and throws.
 */
using System;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared;

namespace Cyleno.Reporter.WebApiService.Filters
{
    /// <summary>
    /// Several uses stack: each builds its own filter and any one that rejects throws, so a role
    /// must be in every list unless it is Admin.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class AllowRolesAttribute : TypeFilterAttribute
    {
        public AllowRolesAttribute(params AccessTokenRole[] allowedRoles) 
            : base(typeof(AuthorizedRolesFilter))
        {
            // The array is wrapped as one element so it binds to the filter's allowedRoles
            // parameter, while the configuration parameter comes from services.
            Arguments = new object[] { allowedRoles };
        }

        class AuthorizedRolesFilter(IReporterConfiguration reporterConfiguration, AccessTokenRole[] allowedRoles) : IAsyncAuthorizationFilter
        {
            private readonly IReporterConfiguration _reporterConfiguration = reporterConfiguration;
            private readonly AccessTokenRole[] _allowedRoles = allowedRoles;

            public async Task OnAuthorizationAsync(AuthorizationFilterContext context)
            {
                var httpContext = context.HttpContext;

                // Anonymous requests pass untouched; this filter judges roles only.
                if (httpContext.User.Identity is not System.Security.Claims.ClaimsIdentity { IsAuthenticated: true }) return;

                var role = await GetUserRole(httpContext.User.Identity, httpContext.RequestAborted);
                
                if (!_allowedRoles.Contains(role) && role != AccessTokenRole.Admin)
                {
                    Forbidden(httpContext, role);
                }
            }
            
            private async Task<AccessTokenRole> GetUserRole(IIdentity identity, CancellationToken cancellationToken)
            {
                var role = identity.TryGetEnum<AccessTokenRole>(System.Security.Claims.ClaimTypes.Role) ?? default;
                // Chatbot roles follow the configured mode, not the token: a ChatbotUser token
                // under Local mode becomes ChatbotAdmin, and a disabled chatbot yields None.
                if (role is AccessTokenRole.ChatbotAdmin or AccessTokenRole.ChatbotUser)
                {
                    var chatbot = await _reporterConfiguration.GetChatbotConfiguration(cancellationToken);
                    if (!chatbot.Enabled) 
                        return AccessTokenRole.None;

                    var chatbotMode = chatbot.Mode;
                    return chatbotMode switch
                    {
                        ChatbotMode.Local => AccessTokenRole.ChatbotAdmin,
                        ChatbotMode.Service => AccessTokenRole.ChatbotUser,
                        _ => throw new ArgumentOutOfRangeException(nameof(chatbotMode), chatbotMode, "Unknown chatbot mode."),
                    };
                }

                return role;
            }
            
            private static void Forbidden(HttpContext context, AccessTokenRole role)
            {
                // Headers can't change once the response has started, so status and content type
                // are set only before that; the exception is thrown either way.
                if (!context.Response.HasStarted)
                {
                    context.Response.ContentType = "application/json";
                    context.Response.StatusCode = StatusCodes.Status403Forbidden;
                }

                throw new AccessDeniedToMethodForRoleException(role);
            }
        }
    }
}
