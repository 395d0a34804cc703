/*
 * Routes Entity Framework Core's Microsoft.Extensions.Logging output into a Serilog logger. The
 * factory wraps the Serilog logger in a single private adapter when it is constructed, and returns
 * that same adapter for every category. The adapter drops low-level messages whose event id is in
 * IgnoredEevents and converts the remaining levels to Serilog levels. It can prefix the text with
 * the event id, then writes it, and logs any failure as an error instead of passing it on.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Extensions.Logging;
using Serilog;
using Cyleno.Reporter.Settings;

// ReSharper disable InconsistentNaming

namespace Cyleno.Reporter.Entities
{
    public class EfLoggerFactory : ILoggerFactory
    {
        private readonly MsLoggerAdapter _loggerAdapter;

        public EfLoggerFactory(Serilog.ILogger logger)
        {
            _loggerAdapter = new MsLoggerAdapter(logger);
        }

        /// <summary>
        /// The category name is ignored, so callers of every category share the adapter created in
        /// the constructor.
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger CreateLogger(string categoryName)
        {
            return _loggerAdapter;
        }

        public void AddProvider(ILoggerProvider provider)
        {
            // EF Core requires this method however it does absolutely nothing
        }

        public void Dispose()
        {
        }

        private class MsLoggerAdapter : Microsoft.Extensions.Logging.ILogger
        {
            private readonly Serilog.ILogger _logger;

            public MsLoggerAdapter(Serilog.ILogger logger)
            {
                _logger = logger;
            }

            public void Log<TState>(
                LogLevel logLevel,
                EventId eventId,
                TState state,
                System.Exception exception,
                System.Func<TState, System.Exception, string> formatter)
            {
                // Only Trace, Debug and Information messages can be dropped here; a listed event
                // at Warning or above is still written.
                if (logLevel < LogLevel.Warning && IgnoredEevents.Contains(eventId.Id))
                    return;

                try
                {
                    var msLogLevel = ConvertLevel(logLevel);

                    // The formatter is given a null exception so the text holds only the message,
                    // while the exception goes to Serilog separately; without a formatter the
                    // state's ToString is used, and "N/A" if the state is null too.
                    var originalFormat = formatter?.Invoke(state, null) ?? state?.ToString() ?? "N/A";
                    // Path.GetExtension keeps the part of the event name after its last dot, dot
                    // included, so id 10 named "A.B.C" gives the prefix "[10:.C]".
                    var message = IsEnabled(LogLevel.Debug)
                        ? $"[{eventId.Id}:{Path.GetExtension(eventId.Name)}] {originalFormat}"
                        : originalFormat;
                    _logger
                        .Write(msLogLevel, exception, message);
                }
                catch (System.Exception e)
                {
                    // The caught exception is not rethrown after this entry, so the EF Core call
                    // that raised the message carries on and the original text is lost.
                    _logger
                        .Write(Serilog.Events.LogEventLevel.Error, e, $"Unable to write log message");
                }
            }

            public bool IsEnabled(LogLevel logLevel)
            {
                // Debug is enabled only while debugging or with detailed logging on; Trace ranks
                // below Debug, so it is never enabled.
                if (DebugChecker.IsDebugging || SelvoVio.CommonSettings.DetailedLogging)
                    return logLevel >= LogLevel.Debug;

                return logLevel > LogLevel.Debug;
            }

            [Conditional("DEBUG")]
            private void WriteDebugLog<TState>(
                LogLevel logLevel,
                EventId eventId,
                TState state,
                System.Exception exception,
                System.Func<TState, System.Exception, string> formatter)
            {
            }

            private Serilog.Events.LogEventLevel ConvertLevel(LogLevel logLevel)
            {
                // None is treated like Debug, Trace becomes Serilog's Verbose and Critical becomes
                // Fatal.
                switch (logLevel)
                {
                    case LogLevel.None:
                    case LogLevel.Debug:
                        return Serilog.Events.LogEventLevel.Debug;
                    case LogLevel.Trace:
                        return Serilog.Events.LogEventLevel.Verbose;
                    case LogLevel.Information:
                        return Serilog.Events.LogEventLevel.Information;
                    case LogLevel.Warning:
                        return Serilog.Events.LogEventLevel.Warning;
                    case LogLevel.Error:
                        return Serilog.Events.LogEventLevel.Error;
                    case LogLevel.Critical:
                        return Serilog.Events.LogEventLevel.Fatal;
                    default:
                        return Serilog.Events.LogEventLevel.Debug;
                }
            }

            public System.IDisposable BeginScope<TState>(TState state)
            {
                return null;
            }
        }

        /// <summary>
        /// Checked with a linear Contains in Log, and only for messages below Warning.
        /// </summary>
        private static readonly int[] IgnoredEevents =
        {
            20000,
			20001,
			20002,
			20003,
			20005,
			20006,
			20007,
			20008,

			20101,
			20103,
			20104,
			20106,

			20200,
			20202,
			20204,
			20209,
			20210,

			20300,
			20301,

			10004,
			10103,
			10107,
			10111,

			10403,
			10407,

			10601,
			10602,
			10607,

			10800,
			10801,
			10806,
			10807,
			10808,
		};
    }
}
