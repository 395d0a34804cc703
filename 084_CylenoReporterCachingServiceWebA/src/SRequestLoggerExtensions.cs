/*
 * Adds CRequestLoggerMiddleware to the pipeline; it sees only requests that reach its position in
 * the registration order.
 */
using Microsoft.AspNetCore.Builder;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public static class SRequestLoggerExtensions
    {
        public static void UseRequestLogger(this IApplicationBuilder app)
        {
            app.UseMiddleware<CRequestLoggerMiddleware>();
        }
    }
}
