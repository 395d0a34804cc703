/*
 * Logs an unhandled AppDomain exception at Critical when the runtime is terminating and at Error
 * otherwise, attaching the exception when there is one.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Cyleno.Reporter.CachingService.Common.Exceptions;

public class UnhandledExceptionLogger : IUnhandledExceptionHandler
{
    private readonly ILogger _logger;

    public UnhandledExceptionLogger(ILogger logger)
    {
        _logger = logger;
    }
    public void UnhandledExceptionEventHandler(object sender, UnhandledExceptionEventArgs e)
    {
        var terminating = e.IsTerminating;
        // ExceptionObject is typed object, so a thrown value that is not an Exception cannot go in
        // the exception argument and is rendered into the message text instead.
        if (e.ExceptionObject is Exception exception)
        {
            const string message = "Unhandled exception occurred. Runtime is terminating: [{terminating}]";
            if (terminating)
            {
                _logger.LogCritical(exception,
                    message, terminating);
            }
            else
            {
                _logger.LogError(exception,
                    message, terminating);
            }
        }
        else
        {
            const string message = "Unhandled exception occurred. Runtime is terminating: [{terminating}]\n{error}";
            // A null object prints as an empty string in the {error} placeholder.
            var exceptionObject = e.ExceptionObject != null ? e.ExceptionObject.ToString() : string.Empty;
            if (terminating)
            {
                _logger.LogCritical(message, terminating, exceptionObject);
            }
            else
            {
                _logger.LogError(message, terminating, exceptionObject);
            }
        }
    }
}
