/*
 * Routes Entity Framework Core log output into Serilog loggers. Every category gets the same
 * adapter, which writes to the logger set for the current async flow, or to a default logger when
 * none was set. The adapter maps Microsoft log levels to Serilog levels and drops listed low-level
 * events. It sends executed-command events to a separate "SqlQuery" logger, and only when the
 * query-logging setting is on. AddProvider, Dispose and BeginScope do nothing, so providers and
 * scopes have no effect.
 */
using System;
using System.Linq;
using Microsoft.Extensions.Logging;
using Serilog;
using Serilog.Events;
using SelvoVio;
using ILogger = Serilog.ILogger;
using StructLog = Cyleno.StructuredLogging.LogProvider;

namespace MelneRio.Collector.Vbm.Util;

/// <summary>
/// ILoggerFactory implementation used for redirecting EntityFramework logs to a specified logger instance
/// </summary>
internal class EfLoggerFactory : ILoggerFactory
{
    private const int ExecutedDbCommandEventId = 20101;

    // This array should contain events ignored by ef
    private static readonly int[] IgnoredEvents =
    {
        // 'No coercion operator is defined between types 'X' and 'sqlTypeMapping', issue #10403
        10403
    };

    private readonly MsLoggerAdapter _loggerAdapter = new();

    /// <summary>
    /// Sets logger, associated with the current thread
    /// </summary>
    public void SetCurrentLogger(ILogger logger)
    {
        // The logger is held in an AsyncLocal, so it applies to the calling flow and to flows
        // started from it afterwards, not to other threads.
        _loggerAdapter.SetCurrentLogger(logger);
    }

    public Microsoft.Extensions.Logging.ILogger CreateLogger(string categoryName)
    {
        // categoryName is ignored, so every category shares one adapter and its AsyncLocal state.
        return _loggerAdapter;
    }

    public void AddProvider(ILoggerProvider provider)
    {
    }

    public void Dispose()
    {
    }

    private class MsLoggerAdapter : Microsoft.Extensions.Logging.ILogger
    {
        private readonly AsyncLocal<ILogger> _threadLog = new();
        private readonly ILogger _defaultLogger = StructLog.GetLogger();
        private readonly ILogger _sqlQueryLogger = StructLog.GetLogger(logId: "SqlQuery");

        private ILogger Logger => _threadLog.Value ?? _defaultLogger;

        private bool Detailed => Logger.IsEnabled(LogEventLevel.Verbose);

        public void SetCurrentLogger(ILogger logger)
        {
            _threadLog.Value = logger;
        }

        public void Log<TState>(
            LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string?> formatter)
        {
            // A listed event is dropped only below Warning; at Warning or higher it is still
            // written.
            if (logLevel < LogLevel.Warning && IgnoredEvents.Contains(eventId.Id))
            {
                // Log only EF warnings and exceptions (if enabled)
                return;
            }

            var logEventLevel = ConvertLevel(logLevel);
            if (!Logger.IsEnabled(logEventLevel))
            {
                return;
            }

            var loggerToUse = Logger;
            if (eventId.Id == ExecutedDbCommandEventId)
            {
                // Redirect SQL queries to a dedicated log
                if (!MonitorServiceSettings.CollectorVbmLogQueries)
                {
                    return;
                }

                loggerToUse = _sqlQueryLogger;
            }

            try
            {
                // The exception goes to Write separately, so the formatter gets null for it. When
                // there is no formatter, or it returns null, the state's ToString is used, and
                // then "N/A".
                var message = formatter?.Invoke(state, null) ?? state?.ToString() ?? "N/A";

                // When the current logger has Verbose enabled, the text is prefixed with
                // "[id:name] ".
                loggerToUse.Write(logEventLevel, exception, Detailed ? $"[{eventId.Id}:{eventId.Name}] {message}" : message);
            }
            catch (Exception processingEx)
            {
                // Formatting or writing failures are logged to the flow's logger instead of being
                // thrown back to the caller.
                Logger.Write(LogEventLevel.Error, processingEx, "Unable to write log message");
            }
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            // Information and higher pass when the current logger has Verbose enabled; otherwise
            // only Warning and higher pass.
            var minLogLevel = Detailed ? LogLevel.Information : LogLevel.Warning;
            return logLevel >= minLogLevel;
        }

        public IDisposable? BeginScope<TState>(TState state)
        {
            return null;
        }

        private static LogEventLevel ConvertLevel(LogLevel logLevel)
        {
            return logLevel switch
            {
                LogLevel.Critical => LogEventLevel.Fatal,
                LogLevel.Error => LogEventLevel.Error,
                LogLevel.Warning => LogEventLevel.Warning,
                LogLevel.Information => LogEventLevel.Information,
                LogLevel.Debug => LogEventLevel.Debug,
                LogLevel.Trace => LogEventLevel.Verbose,
                LogLevel.None => LogEventLevel.Verbose,
                _ => LogEventLevel.Debug
            };
        }
    }
}
