using System;
using System.Net;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Serilog;
using Cyleno.Reporter.Shared;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.WebSite.Extensions
{
    /// <summary>
    /// Answers a failed request as the web API does: a problem document whose status is the exception's
    /// HTTP code (a UI exception's text as title and detail), else 500 "Internal server error".
    /// </summary>
    public static class ErrorHandler
    {
        private static readonly ILogger Log = LogProvider.GetLogger();

        public static void HandleException(Exception exception, HttpContextBase context)
        {
            exception = exception.Unwrap();
            // Only requests with a login identity are logged.
            if (context.Items["LoginIdentityInfo"] is object identity)
                Log.Warning("Request of {Identity} refused: {Message}", identity, exception.Message);

            var isUi = exception.IsUiException();
            // A UI exception without an HTTP code also answers 500.
            var status = isUi ? exception.TryGetHttpCode() ?? (int)HttpStatusCode.InternalServerError : (int)HttpStatusCode.InternalServerError;
            var problem = new
            {
                Type = "about:blank",
                Title = isUi ? exception.TryGetTextForUi() : "Internal server error",
                Detail = isUi ? exception.TryGetTextForUi() : exception.Message,
                Status = status,
                Instance = context.Request.Path,
                ExceptionType = isUi ? exception.TryGetTypeName() ?? exception.GetType().Name : "InternalServerError"
            };

            var response = context.Response;
            // Anything already written to the response is dropped.
            response.Clear();
            // Keeps IIS from replacing this body with its own error page.
            response.TrySkipIisCustomErrors = true;
            response.StatusCode = status;
            response.ContentType = "application/problem+json";
            // Property names go out in camel case, e.g. "title" and "exceptionType".
            response.Write(JsonConvert.SerializeObject(problem, new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() }));
        }
    }
}
