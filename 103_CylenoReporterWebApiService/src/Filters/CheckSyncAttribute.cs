/*
 * Holds back Portal-role users until their restricted permission data is ready. Before each action
 * not marked AllowWithoutSync, an authenticated Portal token with a SID is checked with the access
 * manager; if the data isn't ready the filter throws a BadRequestException carrying status 403,
 * otherwise the action runs.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using MelneRio.Enums;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;
using Microsoft.AspNetCore.Http;

namespace Cyleno.Reporter.WebApiService.Filters;

public class CheckSyncAttribute() : TypeFilterAttribute(typeof(CheckSyncFilter))
{
    private class CheckSyncFilter(IWebApiAccessManager accessManager) : IAsyncActionFilter
    {
        private readonly IWebApiAccessManager _accessManager = accessManager;

        public async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
        {
            // The marker may sit on the action, its controller or among global filters, as all
            // appear in FilterDescriptors.
            bool checkSync = !context.ActionDescriptor.FilterDescriptors
                .Any(f => f.Filter is AllowWithoutSyncAttribute);

            var principal = context.HttpContext.User;
            if (checkSync)
            {
                if (principal.Identity?.IsAuthenticated ?? false)
                {
                    // Other roles, a null role or a SID that fails NotEmpty skip the readiness
                    // check and go straight to the action.
                    var role = principal.Identity.TryGetEnum<AccessTokenRole>(System.Security.Claims.ClaimTypes.Role);
                    string userSID = principal.Identity.TryGetString(System.Security.Claims.ClaimTypes.Sid);
                    if (role == AccessTokenRole.Portal && userSID.NotEmpty())
                    {
                        bool userUpToDate = await _accessManager.IsUserPermissionsReady(userSID);
                        if (!userUpToDate)
                        {
                            throw new BadRequestException("Authorization failed. Restricted permissions user data is still being collected from virtual infrastructure. Wait for the data collection to finish and try again.",
                                StatusCodes.Status403Forbidden
                            );
                        }
                    }
                }
            }

            await next();
        }
    }
}
