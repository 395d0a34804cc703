using System;
using System.Collections.Generic;

namespace Cyleno.Deployment.Implementation.Core;

public static class ExceptionExtensions
{
    /// <summary>
    /// The messages of the exception and its inner ones (all of an aggregate's), joined on one line.
    /// </summary>
    public static string GetErrorsOneLine(this Exception exception)
    {
        var messages = new List<string>();
        Collect(exception, messages);
        return string.Join(" ", messages);
    }

    private static void Collect(Exception exception, List<string> messages)
    {
        if (exception == null)
            return;
        if (exception is AggregateException aggregate)
        {
            foreach (var inner in aggregate.InnerExceptions)
                Collect(inner, messages);
            return;
        }
        var message = exception.Message?.Trim();
        if (!string.IsNullOrEmpty(message) && !messages.Contains(message))
            messages.Add(message);
        Collect(exception.InnerException, messages);
    }
}
