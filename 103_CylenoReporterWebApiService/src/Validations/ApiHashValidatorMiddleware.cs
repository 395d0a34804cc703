/*
 * Rejects, with status 417 and a plain-text message, any request whose x-api-hash header differs
 * from ReportsEntityContext.EntityHash; such a request never reaches the rest of the pipeline.
 * Requests without the header, or arriving while the entity hash is empty, pass through.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Http;
using Cyleno.Reporter.ReportEntities;

namespace Cyleno.Reporter.WebApiService.Validations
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
                await context.Response.WriteAsync("Failed to validate API hash");
                return;
            }

            await _next(context);
        }
    }
}
