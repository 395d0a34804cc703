/*
 * Reports a data-access audit event when a request ends in 403 Forbidden. The middleware runs the
 * rest of the pipeline first and then checks two sources: an exception recorded by the exception
 * handler whose HTTP code is 403, and the response status. For the status case, the nested action
 * filter stores the action's 403 ObjectResult in HttpContext.Items, and the middleware uses its
 * string value as the error text. A report made from an exception returns early, so one request
 * yields one event.
 */
using Microsoft.AspNetCore.Diagnostics;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.Infrastructure;
using Microsoft.Extensions.DependencyInjection;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.WebApiService.Extensions;

public class AuditEventsMiddleware
{
    private readonly RequestDelegate _next;

    public AuditEventsMiddleware(RequestDelegate next)
    {
        _next = next;
    }

    public async Task InvokeAsync(
        HttpContext context,
        IAuditService auditService)
    {
        // Checks run only after downstream components finish, so the final status and any
        // exception feature are in place.
        await _next.Invoke(context);

        var exceptionHandlerPathFeature = context.Features.Get<IExceptionHandlerPathFeature>();
        if (exceptionHandlerPathFeature is not null)
        {
            if (exceptionHandlerPathFeature.Error?.TryGetHttpCode() == StatusCodes.Status403Forbidden)
            {
                WriteAuditEvent(
                    auditService,
                    context,
                    exceptionHandlerPathFeature.Error.TryGetTextForUi()
                        ?? exceptionHandlerPathFeature.Error.Message);
                return;
            }
        }

        if (context.Response?.StatusCode == StatusCodes.Status403Forbidden)
        {
            context.Items.TryGetValue(
                AuditEventsHandlerAttribute.ResponseobjectresultKey,
                out var contextItem);
            // Text is found only when the filter stored an ObjectResult whose value is a string;
            // otherwise it stays null and WriteAuditEvent uses its default message.
            var errorText = (contextItem as ObjectResult)?.Value as string;

            WriteAuditEvent(
                auditService,
                context,
                errorText);
        }
    }

    public void WriteAuditEvent(IAuditService auditService, HttpContext context, string errorText)
    {
        var path = context.Request.Path;
        // The request path goes into the audit source and the action text, e.g. "GET /v1/reports".
        auditService.ReportDataAccessError(
            new AuditSource(GetType().Module.FullyQualifiedName, path),
            $"Cannot connect to the REST API resource \"{path}\". Access denied.",
            $"{context.Request.Method} {path}",
            errorText ?? "Cannot connect to the REST API resource. Access denied.",
            -2147024891);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class AuditEventsHandlerAttribute : Attribute, IActionFilter
    {
        public const string ResponseobjectresultKey = "ResponseObjectResult";

        public void OnActionExecuted(ActionExecutedContext context)
        {
            // Only 403 results are stored; a 403 result that is not an ObjectResult stores null.
            if (context.Result is IStatusCodeActionResult { StatusCode: StatusCodes.Status403Forbidden } statusCodeActionResult)
            {
                context.HttpContext.Items[ResponseobjectresultKey] = statusCodeActionResult as ObjectResult;
            }
        }

        public void OnActionExecuting(ActionExecutingContext context)
        {
        }
    }
}
