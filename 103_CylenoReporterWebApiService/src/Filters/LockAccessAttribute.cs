/*
 * Rejects actions while the web service's locker reports a lock, throwing
 * ServiceUnavailableException with the locker's message. Actions carrying
 * IgnoreLockAccessAttribute still run; the filter descriptors are scanned only when locked.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.WebApiService.Filters
{
    public class LockAccessAttribute() : TypeFilterAttribute(typeof(LockAccessFilter))
    {
        private class LockAccessFilter(IReporterWebService webService) : IAsyncActionFilter
        {
            private readonly IReporterWebService _webService = webService;

            public async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
            {
                // The lock is read once before the action, so a lock taken later doesn't stop an
                // action already past this point.
                if (_webService.Locker.IsLocked)
                {
                    bool ignoreLockAccess = context.ActionDescriptor.FilterDescriptors
                        .Any(f => f.Filter is IgnoreLockAccessAttribute);
                    if (!ignoreLockAccess)
                    {
                        throw new ServiceUnavailableException(_webService.Locker.ErrorMessage);
                    }
                }

                await next();
            }
        }
    }
}
