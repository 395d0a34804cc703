/*
 * Turns Asp.Versioning problem details into the service's own Error bodies. CanWrite accepts only
 * problem details that carry a string code extension. WriteAsync reads that code and the detail
 * text, maps them in CreateResponse and executes the result against the current request.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Microsoft.AspNetCore.Routing;
using Cyleno.Reporter.CachingService.Resources;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public class CVersionErrorResponseProvider : IProblemDetailsWriter
    {
        /// <summary>
        /// Asp.Versioning names the failure in the "code" extension of its problem details.
        /// </summary>
        public record ErrorResponseContext(string ErrorCode, string Message);

        public bool CanWrite(ProblemDetailsContext context) =>
            context.ProblemDetails.Extensions.TryGetValue("code", out var code) && code is string;

        public ValueTask WriteAsync(ProblemDetailsContext context)
        {
            var response = CreateResponse(new ErrorResponseContext((string)context.ProblemDetails.Extensions["code"], context.ProblemDetails.Detail));
            // The result runs as an MVC action result, so an ActionContext is built from the
            // HttpContext and its route data with an empty action descriptor.
            return new ValueTask(response.ExecuteResultAsync(new ActionContext(context.HttpContext, context.HttpContext.GetRouteData(), new ActionDescriptor())));
        }

        public IActionResult CreateResponse(ErrorResponseContext context)
        {
            Models.Error error = null;

            // Only the four listed codes produce a body, and any other code leaves error null. The
            // kind of failure shows only in the Error's code enum, since the HTTP status is 400 in
            // every case. Two cases keep the library's message and two use resource texts.
            switch (context.ErrorCode)
            {
                case "UnsupportedApiVersion":
                    error = new Models.Error(Models.Error.ErrorCodeEnum.NotImplemented, context.Message, null, null);
                    break;
                case "ApiVersionUnspecified":
                    error = new Models.Error(Models.Error.ErrorCodeEnum.NotFound, CommonResources.WebApiErrorApiVersionUnspecified, null, null);
                    break;
                case "InvalidApiVersion":
                    error = new Models.Error(Models.Error.ErrorCodeEnum.MethodNotAllowed, CommonResources.WebApiErrorInvalidApiVersion, null, null);
                    break;
                case "AmbiguousApiVersion":
                    error = new Models.Error(Models.Error.ErrorCodeEnum.UnexpectedContent, context.Message, null, null);
                    break;
            }

            return new BadRequestObjectResult(error);
        }
    }
}
