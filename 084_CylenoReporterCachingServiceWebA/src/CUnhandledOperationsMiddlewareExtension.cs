/*
 * Registers CUnhandledOperationsMiddleware in the request pipeline; the call's position relative
 * to other middleware decides what it wraps.
 */
using Microsoft.AspNetCore.Builder;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public static class CUnhandledOperationsMiddlewareExtension
    {
        public static void UseUnhandledOperationsWrapper(this IApplicationBuilder app)
        {
            app.UseMiddleware<CUnhandledOperationsMiddleware>();
        }
    }
}
