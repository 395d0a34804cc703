/*
 * Routes Microsoft.Extensions.Logging output into one Serilog logger. CreateLogger turns the
 * category name into CategoryFlags and a shortened source context, then hands both to a
 * MsLoggerAdapter. The adapter drops filtered levels, converts the level, masks access_token
 * values in chosen ASP.NET Core messages and writes to Serilog. The class acts as both factory and
 * provider but holds no state besides the wrapped logger. Added providers are ignored, disposal
 * does nothing and scopes are not kept.
 */
using System;
using System.Collections.Generic;
using System.Security.Authentication;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Logging;
using Serilog.Events;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Shared
{
    public class MsLoggingProvider : ILoggerFactory, ILoggerProvider
    {
        [Flags]
        private enum CategoryFlags
        {
            Unknown = 0,
            AspNetHostingDiagnostics = 0x1,
            AspNetRewriteMiddleware = 0x2,

            AspNet = 0x40000000,
            /// <summary>
            /// Written as -0x80000000 because that is the int sign bit, bit 31 of the enum's int
            /// backing type.
            /// </summary>
            HideVerbose = -0x80000000,

            /// <summary>
            /// Masking with ~AllFlags leaves only the bits that name a specific category, as
            /// AspNetMessageInterceptor does.
            /// </summary>
            AllFlags = AspNet | HideVerbose,
        }

        private class MsLoggerAdapter: ILogger
        {
            private readonly Serilog.ILogger              _logger;
            private readonly CategoryFlags _categoryFlags;

            public MsLoggerAdapter(Serilog.ILogger logger, CategoryFlags categoryFlags)
            {
                _logger = logger;

                _categoryFlags = categoryFlags;
            }

            /// <summary>
            /// Exceptions thrown while formatting or writing are caught and reported at Error
            /// instead of reaching the caller.
            /// </summary>
            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
            {
                try
                {
                    if (logLevel == LogLevel.None)
                        return;

                    // Categories listed in HideContextVerbose lose Trace and Debug entries, while
                    // Information and above still pass.
                    if (_categoryFlags.HasFlag(CategoryFlags.HideVerbose))
                    {
                        if (logLevel < LogLevel.Information)
                            return;
                    }

                    var level = ConvertLevel(logLevel);
                    // The event id becomes a prefix, e.g. "[3] Request finished"; a null formatter
                    // leaves just "[3] ".
                    var message = $"[{eventId.Id}] " + formatter?.Invoke(state, exception);

                    if (_categoryFlags.HasFlag(CategoryFlags.AspNet))
                    {
                        message = AspNetMessageInterceptor(message, _categoryFlags, eventId, state, exception);
                    }

                    var exceptionTypeName = exception?.GetType().Name;

                    // Token-lifetime, unauthorized and authentication failures are written as one
                    // line with the exception message appended and no exception object, so no
                    // stack trace is logged.
                    if (exception is not null &&
                        (exceptionTypeName.EqualsInv("SecurityTokenInvalidLifetimeException", true) || 
                        exception is UnauthorizedException || 
                        exception is AuthenticationException))
                    {
                        // E.g. "[0] Auth failed." with exception message "Token expired" becomes
                        // "[0] Auth failed. Token expired".
                        _logger.Write(level, message.TrimEnd('.', ' ') + ". " + exception.Message);
                    }
                    else
                    {
                        _logger.Write(level, exception, message);
                    }
                }
                catch (Exception ex)
                {
                    // If this write also throws, the exception leaves Log.
                    _logger.Write(LogEventLevel.Error, ex, "Unable to write log message");
                }
            }

            private string AspNetMessageInterceptor(string message, CategoryFlags categoryFlags, EventId eventId, object state, Exception exception)
            {
                var flags = categoryFlags & ~CategoryFlags.AllFlags;

                // Hosting diagnostics are masked only for event ids 1 and 2, and the rewrite
                // middleware for every event. Other AspNet categories reduce to Unknown here and
                // pass unchanged.
                if ((flags == CategoryFlags.AspNetHostingDiagnostics && eventId.Id is 1 or 2) || flags == CategoryFlags.AspNetRewriteMiddleware)
                {
                    // A cheap case-insensitive check, so the regex runs only when a token can be
                    // present.
                    int hide = message.IndexOf("access_token=", StringComparison.OrdinalIgnoreCase);
                    if (hide >= 0)
                    {
                        // Keeps the key and replaces the run of word characters, dots and hyphens
                        // after it. E.g. "/hub?access_token=ab.c-1&x=2" becomes
                        // "/hub?access_token=***&x=2".
                        return Regex.Replace(message, @"(?<=access_token=)[\w\.\-]+", "***", RegexOptions.CultureInvariant|RegexOptions.IgnoreCase);
                    }
                }

                return message;
            }

            /// <summary>
            /// Asks Serilog directly and ignores HideVerbose, so Debug may be reported enabled yet
            /// still be dropped by Log.
            /// </summary>
            public bool IsEnabled(LogLevel logLevel)
            {
                return _logger.IsEnabled(ConvertLevel(logLevel));
            }

            /// <summary>
            /// Trace maps to Verbose and Critical to Fatal; None and any undefined value fall back
            /// to Debug.
            /// </summary>
            private LogEventLevel ConvertLevel(LogLevel logLevel)
            {
                switch (logLevel)
                {
                    case LogLevel.Trace:
                        return LogEventLevel.Verbose;
                    case LogLevel.Debug:
                    case LogLevel.None:
                        return LogEventLevel.Debug;
                    case LogLevel.Information:
                        return LogEventLevel.Information;
                    case LogLevel.Warning:
                        return LogEventLevel.Warning;
                    case LogLevel.Error:
                        return LogEventLevel.Error;
                    case LogLevel.Critical:
                        return LogEventLevel.Fatal;
                    default:
                        return LogEventLevel.Debug;
                }
            }

            /// <summary>
            /// No scope object is created, so state passed here never reaches Serilog.
            /// </summary>
            public IDisposable BeginScope<TState>(TState state)
            {
                return null;
            }
        }

        private readonly Serilog.ILogger _logger;

        public MsLoggingProvider(Serilog.ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Last segments of ASP.NET Core category names whose Trace and Debug output is suppressed,
        /// matched ordinally and case-sensitively.
        /// </summary>
        static readonly HashSet<string> HideContextVerbose = new HashSet<string>(StringComparer.Ordinal)
        {
            "ControllerActionInvoker",
            "DefaultOutputFormatterSelector",
            "ResponseCompressionProvider",
            "WebSocketsTransport",
            "HttpSysListener",
            "SimpleTypeModelBinder",
            "ParameterBinder",
        };

        /// <summary>
        /// Exact full category names that get a specific flag bit in addition to AspNet.
        /// </summary>
        static readonly Dictionary<string, CategoryFlags> CategoryMap = new Dictionary<string, CategoryFlags>(StringComparer.Ordinal)
        {
            { "Microsoft.AspNetCore.Hosting.Diagnostics", CategoryFlags.AspNetHostingDiagnostics | CategoryFlags.AspNet },
            { "Microsoft.AspNetCore.Rewrite.RewriteMiddleware", CategoryFlags.AspNetRewriteMiddleware | CategoryFlags.AspNet },
        };

        public ILogger CreateLogger(string categoryName)
        {
            (CategoryFlags, string) GetCategory(string category)
            {
                // The map is checked first, so mapped categories keep their specific bit when the
                // prefix rule below adds AspNet.
                if (!CategoryMap.TryGetValue(category, out var flags))
                    flags = CategoryFlags.Unknown;

                if (category.StartsWith("Microsoft.AspNetCore.", StringComparison.Ordinal))
                {
                    flags |= CategoryFlags.AspNet;

                    // The prefix itself contains dots, so lastDot is always found and this branch
                    // always returns. E.g.
                    // "Microsoft.AspNetCore.Mvc.Infrastructure.ControllerActionInvoker" yields
                    // AspNet|HideVerbose and the context "AspNetCore.ControllerActionInvoker".
                    int lastDot = category.LastIndexOf('.');
                    if (lastDot >= 0)
                    {
                        string last = category.Substring(lastDot + 1);
                        if (HideContextVerbose.Contains(last))
                            flags |= CategoryFlags.HideVerbose;

                        return (flags, "AspNetCore." + last);
                    }
                }

                return (flags, category);
            }

            // Null is treated as empty so that GetCategory can call string methods on it.
            if (categoryName == null)
                categoryName = string.Empty;

            var (categoryFlags, category) = GetCategory(categoryName);

            // When NotEmpty reports false the root logger is used; otherwise the logger from
            // ForSourceContext for the shortened name is used.
            return new MsLoggerAdapter((category.NotEmpty() ? _logger.ForSourceContext(category) : _logger), categoryFlags);
        }

        /// <summary>
        /// Other providers are discarded, so every logger created here writes only to the wrapped
        /// Serilog logger.
        /// </summary>
        public void AddProvider(ILoggerProvider provider) { }
        public void Dispose() { }
    }
}
