/*
 * Wraps each action of a marked controller in a structured log operation. Before the action it
 * opens the operation, named by HTTP method and full URL and carrying the arguments as JSON, and
 * parks it in HttpContext.Items; afterwards the same request's item is read back, its finish text
 * set to the status and result shape, and it is disposed.
 */
using System;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.Infrastructure;
using Serilog;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Shared;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;

namespace Cyleno.Reporter.WebApiService.Filters;

[AttributeUsage(AttributeTargets.Class)]
public class LoggingAttribute : ActionFilterAttribute
{
    private const string LogOperationContextKey = "LogOperationScope";

    private static ILogger Log { get; } = LogProvider.GetLogger();

    public override void OnActionExecuting(ActionExecutingContext context)
    {
        string logSourceContext = context.Controller?.GetType().Name ?? string.Empty;
        ILogger log = Log.ForSourceContext(logSourceContext);

        context.HttpContext.Items[LogOperationContextKey] =
            log.Operation(
                context.ActionArguments?.ToJsonSafe() ?? "",
                operation: context.HttpContext.Request.Method + " " + context.HttpContext.Request.GetDisplayUrl());
    }

    public override void OnActionExecuted(ActionExecutedContext context)
    {
        string logSourceContext = context.Controller?.GetType().Name ?? string.Empty;
        ILogger log = Log.ForSourceContext(logSourceContext);

        // Without the item from OnActionExecuting there is nothing to close.
        if (context.HttpContext.Items[LogOperationContextKey] is not LogOperation logOperation)
            return;

        using (logOperation)
        {
            // Status comes from the result, else null for an unhandled exception, else the
            // response code: NotFound() gives "404", an unhandled throw gives "An internal server
            // error".
            string status = ((context.Result as IStatusCodeActionResult)?.StatusCode
                    ?? (context.Exception != null && !context.ExceptionHandled ? null : context.HttpContext.Response?.StatusCode))
                ?.ToString() ?? "An internal server error";

            string? resultObjectInfo = null;
            if (context.Result is ObjectResult objectResult)
            {
                // A page logs its counts, e.g. Page<Vm>(items:20 total:500); an ObjectResult with
                // a null value logs the result's own type.
                if (objectResult.Value is IPageInfo page)
                {
                    resultObjectInfo = $"Page<{page.ItemsTypeName}>(items:{page.ItemsCount} total:{page.TotalCount})";
                }
                else
                {
                    resultObjectInfo = objectResult.Value?.GetType().Name ?? objectResult.GetType().Name;
                }
            }
            else if (context.Result != null)
            {
                resultObjectInfo = context.Result.GetType().Name;
            }

            logOperation.FinishOperationText = $"Response: {status} {resultObjectInfo}";
        }
    }
}
