/*
 * Rejects a request only when the x-api-hash header and ReportsEntityContext.EntityHash are both
 * non-empty and differ by exact, case-sensitive comparison. Such a request gets status 417 with an
 * error text, and the rest of the pipeline is skipped. A missing header or an empty entity hash
 * lets the request through.
 */
using Microsoft.AspNetCore.Http;
using Cyleno.Reporter.CachingService.Resources;
using Cyleno.Reporter.ReportEntities;
using System.Linq;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Common.Middleware
{
    public class ApiHashValidatorMiddleware
    {
        private readonly RequestDelegate _next;

        public ApiHashValidatorMiddleware(RequestDelegate next)
        {
            _next = next;
        }

        public async Task InvokeAsync(HttpContext context)
        {
            var apiHash = context.Request.Headers["x-api-hash"].FirstOrDefault();

            if (!string.IsNullOrEmpty(apiHash)
                && !string.IsNullOrEmpty(ReportsEntityContext.EntityHash)
                && !string.Equals(apiHash, ReportsEntityContext.EntityHash))
            {
                context.Response.StatusCode = 417;
                await context.Response.WriteAsync(CommonResources.ApiHashMismatchError);
            }
            else
            {
                await _next.Invoke(context);
            }
        }
    }
}
