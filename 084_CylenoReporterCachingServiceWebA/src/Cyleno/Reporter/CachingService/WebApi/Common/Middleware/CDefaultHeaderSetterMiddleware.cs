/*
 * ASP.NET Core middleware that adds a header with a default value to requests whose path starts
 * with a configured segment and that lack that header, then calls the rest of the pipeline. It
 * also catches exceptions from later middleware. An ObjectDisposedException from the HttpListener
 * request or response is treated as a client disconnect: it is logged as a warning and swallowed.
 * Every other exception is logged and rethrown. UseDeafultHeaderSetterWrapper adds it to the
 * pipeline.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Cyleno.Reporter.CachingService.Logging;

namespace Cyleno.Reporter.CachingService.WebApi.Common.Middleware
{
    internal class CDefaultHeaderSetterMiddleware
    {
        private readonly RequestDelegate _next;
        private readonly string _path;
        private readonly string _header;
        private readonly string _defaultValue;

        public CDefaultHeaderSetterMiddleware(RequestDelegate next, string path, string header, string defaultValue)
        {
            _next = next;
            _path = path;
            _header = header;
            _defaultValue = defaultValue;
        }

        public async Task InvokeAsync(HttpContext context)
        {
            try
            {
                HttpRequest request = context.Request;

                // StartsWithSegments matches whole path segments: with path "/api", "/api/x"
                // matches but "/apix" does not. An existing header is never overwritten.
                if (request.Path.StartsWithSegments(_path) 
                    && !request.Headers.ContainsKey(_header))
                {
                    // A read-only header collection is only logged; the request still continues
                    // without the header.
                    if (request.Headers.IsReadOnly)
                    {
                        Log.Error("Cannot add {0} header because collection is read-only", _header);
                    }
                    else
                    {
                        request.Headers[_header] = _defaultValue;
                    }
                }

                // Call the next delegate/middleware in the pipeline
                await _next.Invoke(context);
            }
            catch (Exception ex)
            {
                if (ex is ObjectDisposedException disposedException)
                {
                    var ch = disposedException.ObjectName;
                    if (ch.Equals("System.Net.HttpListenerResponse") || ch.Equals("System.Net.HttpListenerRequest"))
                    {
                        Log.Warning("Client disconnected before request was processed. Request path: [{0}]", (string) context.Request.Path);
                        // Returning without rethrowing ends the request quietly, because the
                        // client is already gone.
                        return;
                    }

                    Log.Exception(ex);
                    throw;
                }

                Log.Exception(ex);
                throw;
            }
        }
    }

    public static class CDefaultHeaderSetterMiddlewareExtension
    {
        /// <summary>
        /// The extra arguments go to the middleware constructor after RequestDelegate, in the order
        /// path, header, defaultValue.
        /// </summary>
        public static void UseDeafultHeaderSetterWrapper(this IApplicationBuilder app, string path, string header, string defaultValue)
        {
            app.UseMiddleware<CDefaultHeaderSetterMiddleware>(path, header, defaultValue);
        }
    }
}
