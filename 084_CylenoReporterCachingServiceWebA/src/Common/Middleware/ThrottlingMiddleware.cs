/*
 * Limits request rates by path and client address. One ThrottlingController, built from the
 * configured settings with a counter factory and a clock, serves every request through this
 * middleware and is released in Dispose.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.WebApi.Framework.Common.AspNetCore.Middleware.Throttling;
using System;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Common.Middleware
{
    public sealed class ThrottlingMiddleware : IDisposable
    {
        private readonly RequestDelegate _next;
        private readonly ILogger<ThrottlingMiddleware> _logger;
        private readonly ThrottlingController _throttler;

        public ThrottlingMiddleware(RequestDelegate next, ILogger<ThrottlingMiddleware> logger,
            IOptions<ThrottlingSettings> options)
        {
            _next = next;
            _logger = logger;
            // Built once in the constructor, so the settings are read when the middleware is
            // created, not per request.
            _throttler = new ThrottlingController(options.Value, new RequestCounterFactory(new DateTimeProvider()), logger);
        }

        public void Dispose()
        {
            _throttler.Dispose();
        }

        public async Task InvokeAsync(HttpContext context)
        {
            // Allowed requests continue down the pipeline, and refused ones end here with status
            // 429 and no body.
            if (_throttler.CanProcessRequest(context.Request.Path, context.Connection.RemoteIpAddress))
            {
                await _next.Invoke(context);
                return;
            }

            context.Response.StatusCode = StatusCodes.Status429TooManyRequests;
        }
    }
}
