/*
 * Adds three security headers to every response before the rest of the pipeline runs, so they are
 * already set when later middleware starts the response.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public class SecurityHeadersMiddleware
    {
        private readonly RequestDelegate _next;

        public SecurityHeadersMiddleware(RequestDelegate next)
        {
            _next = next;
        }

        public async Task InvokeAsync(HttpContext context)
        {
            IHeaderDictionary headers = context.Response.Headers;
            // Append adds values instead of replacing them, so a header also set elsewhere ends up
            // with both values.
            headers.Append("X-Content-Type-Options", "nosniff");
            // HSTS max-age is in seconds; 31536000 is 365 days.
            headers.Append("Strict-Transport-Security", "max-age=31536000; includeSubDomains");
            headers.Append("Referrer-Policy", "no-referrer");

            await _next.Invoke(context);
        }
    }
}
