/*
 * Runs the rest of the pipeline and then, if the response has not started, turns a bare error
 * status into a logged error and a serialized Error body. A 401 or 405 is handled on status alone,
 * while a 404 or 429 is handled only when no content type has been set. The four handlers share
 * WriteErrorBody, which writes JSON or XML depending on the request's content type. Pipeline
 * exceptions are logged and rethrown, except ObjectDisposedException on the HttpListener request
 * or response objects, which is logged as a client disconnect and swallowed.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Cyleno.Reporter.CachingService.Logging;
using Cyleno.Reporter.CachingService.Resources;
using static Cyleno.Reporter.CachingService.WebApi.Framework.Models.Error;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public class CUnhandledOperationsMiddleware
    {
        private readonly RequestDelegate _next;

        public CUnhandledOperationsMiddleware(RequestDelegate next)
        {
            _next = next;
        }

        public async Task InvokeAsync(HttpContext context)
        {
            try
            {
                await _next.Invoke(context);
                // Once the response has started nothing can be rewritten, so it is left as is.
                if (context.Response.HasStarted)
                {
                    return;
                }
                
                // Each handler tests a different status code, and WriteErrorBody keeps the status,
                // so at most one of these writes a body.
                await HandleUnauthorized(context);
                await HandleNotFound(context);
                await HandleMethodNotAllowed(context);
                await HandleTooManyRequests(context);
            }
            catch (Exception ex)
            {
                switch (ex)
                {
                    // ObjectName identifies the disposed object; only these two names count as a
                    // disconnect, and the exception does not propagate.
                    case ObjectDisposedException disposedException when disposedException.ObjectName.Equals("System.Net.HttpListenerResponse"):
                    case ObjectDisposedException disposedException2 when disposedException2.ObjectName.Equals("System.Net.HttpListenerRequest"):
                        Log.Warning("Client disconnected before request was processed. Request path: [{0}]", context.Request.Path);
                        break;
                    default:
                        Log.Exception(ex);
                        throw;
                }
            }
        }

        private static async Task HandleUnauthorized(HttpContext context)
        {
            if (context.Response.StatusCode != StatusCodes.Status401Unauthorized) return;

            string errMsg = CommonResources.WebApiErrorUnauthorized;
            Log.Error($"{errMsg}. Method: [{context.Request.Method}]");

            await WriteErrorBody(context, errMsg, ErrorCodeEnum.AccessDenied);
        }

        private static async Task HandleMethodNotAllowed(HttpContext context)
        {
            if (context.Response.StatusCode != StatusCodes.Status405MethodNotAllowed) return;

            string errMsg = CommonResources.WebApiErrorMethodNotAllowed;
            Log.Error($"{errMsg}. Method: [{context.Request.Method}]");
                
            await WriteErrorBody(context, errMsg, ErrorCodeEnum.MethodNotAllowed);
        }

        private static async Task HandleNotFound(HttpContext context)
        {
            // A 404 that already has a content type is left as produced; only a bare 404 gets the
            // error body.
            if (context.Response.StatusCode != StatusCodes.Status404NotFound || context.Response.ContentType != null) return;

            string errMsg = CommonResources.WebApiErrorNotFound;
            Log.Error($"{errMsg}. Path: [{(context.Request.Path.HasValue ? context.Request.Path.Value : string.Empty)}]");
                
            await WriteErrorBody(context, errMsg, ErrorCodeEnum.NotFound);
        }

        private static async Task HandleTooManyRequests(HttpContext context)
        {
            if (context.Response.StatusCode != StatusCodes.Status429TooManyRequests || context.Response.ContentType != null) return;

            string errMsg = CommonResources.WebApiErrorTooManyRequests;
            Log.Error($"{errMsg}. Path: [{(context.Request.Path.HasValue ? context.Request.Path.Value : string.Empty)}]");

            await WriteErrorBody(context, errMsg, ErrorCodeEnum.TooManyRequests);
        }

        private static async Task WriteErrorBody(HttpContext context, string errMsg, ErrorCodeEnum errorCode)
        {
            // The body takes the request's content type, with JSON as the fallback. Only an exact
            // "application/xml" is serialized as XML, so any other type, including one with a
            // charset parameter, gets a JSON body under that type.
            context.Response.ContentType = string.IsNullOrEmpty(context.Request.ContentType) ? "application/json" : context.Request.ContentType;
            context.Response.StatusCode = context.Response.StatusCode;

            StringContent content = null;

            if (context.Response.ContentType == "application/xml") 
            { 
                var xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(Models.Error));
                using (var stringWriterWithEncoding = new StringWriterWithEncoding(System.Text.Encoding.UTF8))
                {
                    xmlSerializer.Serialize(stringWriterWithEncoding, new Models.Error(errorCode, errMsg));
                    content = new StringContent(stringWriterWithEncoding.ToString(), System.Text.Encoding.UTF8);
                }
            }
            else
            {
                content = new StringContent(JsonConvert.SerializeObject(new Models.Error(errorCode, errMsg)), System.Text.Encoding.UTF8);
            }

            var owinResponseStream = context.Response.Body;
            var ms = new MemoryStream();
            context.Response.Body = ms;

            var stream = await content.ReadAsStreamAsync();
            // ContentLength is set from the serialized length before copying, so the header
            // matches the bytes written to the original stream.
            context.Response.ContentLength = stream.Length;
            await stream.CopyToAsync(owinResponseStream);
            context.Response.Body = owinResponseStream;
        }
    }
}
