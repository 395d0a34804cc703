/*
 * Reads user-facing text, an HTTP code and a type name from an exception's Data dictionary,
 * checking the exception itself and then only its direct inner exception. Unwrap strips wrapper
 * exceptions, and GetFullMessage uses it before flattening the InnerException chain into one
 * string.
 */
using System;
using System.Text;

namespace Cyleno.Reporter.Shared;

public static class ExceptionExtensions
{
    public static bool IsUiException(this Exception? ex)
    {
        // A null HTTP code compares as not greater than zero, so only a positive code or non-empty
        // text counts.
        return ex != null && (ex.TryGetHttpCode() > 0 || !string.IsNullOrEmpty(ex.TryGetTextForUi()));
    }

    /// <summary>
    /// Message for user OR NULL
    /// </summary>
    public static string? TryGetTextForUi(this Exception? ex)
    {
        return ex?.Data["TextForUi"] as string ??
               ex?.InnerException?.Data["TextForUi"] as string;
    }

    public static int? TryGetHttpCode(this Exception? ex)
    {
        // The "as int?" cast gives null for any value that is not a boxed int, such as a long.
        return ex?.Data["HttpCode"] as int? ??
               ex?.InnerException?.Data["HttpCode"] as int?;
    }

    /// <summary>
    /// Type name or NULL if not set
    /// </summary>
    public static string? TryGetTypeName(this Exception? ex)
    {
        return ex?.Data["TypeName"] as string ??
               ex?.InnerException?.Data["TypeName"] as string;
    }


    public static Exception? Unwrap(this Exception? exception)
    {
        while (true)
        {
            if (exception == null)
                return null;

            // The loop repeats, so nested wrappers such as an aggregate around a
            // TargetInvocationException reduce to the innermost exception. An aggregate holding
            // several exceptions is returned unchanged.
            if (exception is AggregateException aex && aex.InnerExceptions.Count == 1)
            {
                exception = aex.InnerExceptions[0];
            }
            else if (exception is System.Reflection.TargetInvocationException tex)
            {
                exception = tex.InnerException;
            }
            else
                break;
        }

        return exception;
    }

    /// <summary>
    /// Returns all exception messages in loop
    /// <para/>
    /// See https://github.com/EventStore/EventStore/blob/master/src/EventStore.Common/Exceptions/ExceptionExtensions.cs
    /// </summary>
    public static string GetFullMessage(this Exception ex, bool addTypeName = true)
    {
        ex = ex.Unwrap();

        var sb = new StringBuilder();
        // At most 100 levels are read. For example, "InvalidOperationException: a; IOException: b"
        // for a two-level chain. If Unwrap gives null, the result is empty.
        for (var i = 0; i < 100 && ex != null; i++, ex = ex.InnerException)
        {
            if (sb.Length > 0)
                sb.Append("; ");
            if (addTypeName)
                sb.Append(ex.GetType().Name + ": ");
            sb.Append(ex.Message);
        }

        return sb.ToString();
    }
}
