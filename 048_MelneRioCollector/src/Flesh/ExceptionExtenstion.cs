/*
 * Renders an exception's ToString with the given indent after every CRLF, so multi-line traces
 * stay aligned under a log header.
 */
using System;

namespace MelneRio.Collector.Flesh;

internal static class ExceptionExtenstion
{
    public static string
        Format(this Exception exception, string indent)
    {
        return exception.ToString().Replace("\r\n", $"\r\n{indent}") ?? "";
    }
}
