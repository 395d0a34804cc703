/*
 * Turns any exception that escapes the request pipeline into an RFC 7807 problem-details JSON
 * response. The handler picks a branch by exception kind, and each branch fills in the title,
 * detail, status and an extension entry. UI exceptions and chatbot exceptions carry their own text
 * and status. Caching-service exceptions are further split by the "errorType" entry in their
 * additional properties. Unmatched exceptions become a generic 500. The status from the chosen
 * branch becomes the response code, and for 5xx responses the HTTP context is also written to the
 * verbose log.
 */
namespace Cyleno.Reporter.WebApiService.Extensions;

using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Diagnostics;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Serilog;
using System.Net;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.StructuredLogging;

public static class ApplicationBuilderExtensions
{
    private static readonly ILogger Log = LogProvider.GetLogger();
    /// <summary>
    /// Member names handed to ToJsonSafe when the HTTP context is dumped to the log for server
    /// errors.
    /// </summary>
    private static readonly string[] FieldsToMask = {"Features", "RequestServices", "Authorization", "access_token"};

    public static void UseProblemDetailsExceptionHandler(this IApplicationBuilder app)
    {
        // UseExceptionHandler re-runs the request through this terminal delegate after an
        // unhandled exception, so the lambda builds the whole response itself.
        app.UseExceptionHandler(builder => builder.Run(
            async context =>
            {
                var exceptionHandlerPathFeature = context.Features.Get<IExceptionHandlerFeature>();

                // Without the feature there is no exception to report, and the delegate writes
                // nothing.
                if (exceptionHandlerPathFeature is not null)
                {
                    var exception = exceptionHandlerPathFeature.Error;
                    var problemDetails = new ProblemDetails
                    {
                        Instance = context.Request.Path,
                        Type = "about:blank"
                    };

                    // UI exceptions use the same UI text for title and detail, and fall back to
                    // 500 when they carry no HTTP code.
                    if (exception.IsUiException())
                    {
                        problemDetails.Title = exception.TryGetTextForUi();
                        problemDetails.Detail = exception.TryGetTextForUi();
                        problemDetails.Status = exception.TryGetHttpCode() ?? (int)HttpStatusCode.InternalServerError;
                        problemDetails.Extensions.Add("exceptionType",
                            exception.TryGetTypeName() ?? exception.GetType().Name);
                    }
                    else if (exception is ChatbotErrorException chatbotException)
                    {
                        problemDetails.Title = "Cyleno Intelligence Service Error.";
                        problemDetails.Detail = chatbotException.Detail;
                        problemDetails.Status = chatbotException.StatusCode;
                        problemDetails.Extensions.Add("errorResponse", chatbotException.ErrorResponse);
                    }
                    else if (exception is CachingServiceException cachingException)
                    {
                        string? errorType = null;
                        string? maintenanceState = null;

                        // When no additional properties come back, errorType stays null and the
                        // switch below takes the default branch.
                        if (cachingException.TryGetAdditionalProperties(out var additionalProperties))
                        {
                            if (additionalProperties.TryGetValue("errorType", out var value))
                            {
                                errorType = value;
                            }
                            if (additionalProperties.TryGetValue("maintenanceState", out var state))
                            {
                                maintenanceState = state;
                            }
                        }

                        switch (errorType)
                        {
                            case "Maintenance":

                                // A missing or unrecognised maintenance state gives the generic
                                // "in progress" message, and the raw state (possibly null) is
                                // still reported as exceptionType.
                                string message = maintenanceState switch
                                {
                                    "PreparationForMaintenance" => " Initializing Cyleno ONE Caching service maintenance",
                                    "DatabasePreparation" => "Preparing Cyleno ONE Caching service database for maintenance",
                                    "CollectorRestarting" => "Restarting data collector",
                                    _ => "Cyleno ONE Caching service maintenance is in progress",
                                };

                                problemDetails.Title = "Cyleno ONE Caching Service Maintenance";
                                problemDetails.Detail = message;
                                problemDetails.Status = cachingException.StatusCode;
                                problemDetails.Extensions.Add("exceptionType", maintenanceState);
                                break;
                            case "SortAndFind":
                                problemDetails.Title = "Sort or Search Operation Error";
                                problemDetails.Detail = cachingException.Message;
                                problemDetails.Status = cachingException.StatusCode;
                                // This case is only reached when additional properties were found,
                                // because errorType is otherwise null, so additionalProperties is
                                // populated here.
                                problemDetails.Extensions.Add("exceptionType", additionalProperties.GetValueOrDefault("exceptionName", "SortAndFindException"));
                                break;
                            case "DatabaseException":
                                problemDetails.Title = "Cyleno ONE Caching Service Database Error";
                                problemDetails.Detail = cachingException.Message;
                                problemDetails.Status = cachingException.StatusCode;
                                problemDetails.Extensions.Add("exceptionType", "CachingServiceQueryDataException");
                                break;
                            default:
                                problemDetails.Title = "Cyleno ONE Caching Service Error";
                                problemDetails.Detail = cachingException.Message;
                                problemDetails.Status = cachingException.StatusCode;
                                problemDetails.Extensions.Add("exceptionType", "InternalCachingServiceException");
                                break;
                        }
                    }
                    else
                    {
                        problemDetails.Title = "Internal server error";
                        problemDetails.Detail = exception.Message;
                        problemDetails.Status = (int)HttpStatusCode.InternalServerError;
                        problemDetails.Extensions.Add("exceptionType", "InternalServerError");
                    }

                    // The status chosen by the branch above is copied to the HTTP response, for
                    // example a caching exception with StatusCode 503 yields a 503 response.
                    context.Response.StatusCode = problemDetails.Status.Value;
                    context.Response.ContentType = "application/problem+json";

                    // The camel-case resolver makes property names lowercase-first in the output,
                    // for example Status becomes "status".
                    var json = JsonConvert.SerializeObject(problemDetails, new JsonSerializerSettings
                    {
                        ContractResolver = new CamelCasePropertyNamesContractResolver(),
                    });
                    await context.Response.WriteAsync(json);
                    // The check runs after the body has been written and reads the status set
                    // above, so only 5xx responses log the context.
                    if (context.Response.StatusCode >= (int)HttpStatusCode.InternalServerError)
                    {
                        Log.Verbose(() => "HTTP context data:\r\n" + context.ToJsonSafe(Formatting.Indented, true, FieldsToMask, null));
                    }
                }
            }));
    }
}
