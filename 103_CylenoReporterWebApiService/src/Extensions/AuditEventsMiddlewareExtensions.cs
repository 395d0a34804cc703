/*
 * Adds AuditEventsMiddleware to the pipeline; where it is added decides which downstream responses
 * and exceptions it sees.
 */
using Microsoft.AspNetCore.Builder;

namespace Cyleno.Reporter.WebApiService.Extensions;

public static class AuditEventsMiddlewareExtensions
{
    public static IApplicationBuilder UseAuditEventsMiddleware(this IApplicationBuilder builder)
    {
        return builder.UseMiddleware<AuditEventsMiddleware>();
    }
}
