/*
 * Adds logging helpers over ILogger. BeginScope passes a SNowLoggerProvider.ScopeInfo as the scope
 * state, while the scope methods append text to LogOperation.FinishText rather than writing a log
 * entry. The remaining helpers are short wrappers over the standard Log* calls, some of them
 * delaying message building until trace is known to be enabled.
 */
using System;
using Microsoft.Extensions.Logging;
using Cyleno.ServiceNow.Client.ImplSnow;
using Cyleno.StructuredLogging.Context;

namespace Cyleno.ServiceNow.Client
{
    internal static class LoggerExtensions
    {
        public static IDisposable BeginScope(this ILogger log, string message, string info)
        {
            var scope = new SNowLoggerProvider.ScopeInfo(message, info);
            return log.BeginScope(scope);
        }
        
        public static void AddScopeEndText(this ILogger log, string message)
        {
            // Each new text is joined to the existing text with a "\r\n\t" separator, so several
            // calls build a multi-line finish text; the logger argument is not read.
            LogOperation.FinishText = LogOperation.FinishText.IfNotEmpty(s => s + "\r\n\t", "") + message;
        }
        
        public static void AddScopeError(this ILogger log, Exception ex, string message)
        {
            // Appends the message, then the exception's full ToString on the following indented
            // line.
            LogOperation.FinishText = LogOperation.FinishText.IfNotEmpty(s => s + "\r\n\t", "") + $"{message}\r\n\t{ex}";
        }
        
        public static string IfTrace(this ILogger log, string message, string defMessage = "")
        {
            // Lets callers add costly detail to a message only when trace output would be written;
            // otherwise defMessage is returned.
            if (!log.IsEnabled(LogLevel.Trace))
                return defMessage;
            
            return message;
        }

        public static string IfTrace(this ILogger log, Func<string> messageFunc, string defMessage = "")
        {
            if (!log.IsEnabled(LogLevel.Trace))
                return defMessage;
            
            // The delegate runs only when trace is enabled.
            return messageFunc();
        }

        public static void Trace(this ILogger log, string message)
        {
            log.LogTrace(message);
        }

        public static void Trace(this ILogger log, Func<string> messageFunc)
        {
            // Checking the level first means messageFunc is never invoked when trace is disabled.
            if (log.IsEnabled(LogLevel.Trace))
                log.LogTrace(messageFunc());
        }

        public static void Trace(this ILogger log, Exception ex, string message)
        {
            log.LogTrace(ex, message);
        }

        public static void Trace(this ILogger log, Exception ex, Func<string> messageFunc = null)
        {
            if (log.IsEnabled(LogLevel.Trace))
                log.LogTrace(ex, messageFunc?.Invoke() ?? "");
        }

        public static void Info(this ILogger log, string message)
        {
            log.LogInformation(message);
        }

        public static void Warn(this ILogger log, string message)
        {
            log.LogWarning(message);
        }

        public static void Warn(this ILogger log, Exception ex, string message = null)
        {
            // A null message is replaced with an empty string before the call.
            log.LogWarning(ex, message ?? "");
        }

        public static void Error(this ILogger log, string message)
        {
            log.LogError(message);
        }

        public static void Error(this ILogger log, Exception ex, string message = null)
        {
            log.LogError(ex, message ?? "");
        }
    }
}
