using System;
using System.Linq;
using Microsoft.Extensions.Logging;
using Serilog.Events;

namespace MelneRio.Agent.Configuration.Logging
{
    /// <summary>
    /// Writes Entity Framework events to a log file's Serilog logger: SQL command and transaction events only
    /// when the log's EfLogSql / EfLogTransactions is set, and the event ids of TreatEventsAsVerbose at
    /// Verbose level.
    /// </summary>
    public class EfCoreMsLogger : Microsoft.Extensions.Logging.ILogger
    {
        private readonly Serilog.ILogger _logger;
        private readonly LoggerConfig _config;

        public EfCoreMsLogger(Serilog.ILogger logger, LoggerConfig config)
        {
            _logger = logger;
            _config = config;
        }

        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;

        public bool IsEnabled(LogLevel logLevel) => logLevel != LogLevel.None && _logger.IsEnabled(ToSerilog(logLevel));

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
        {
            // An unnamed event gets an empty name, so it passes both filters below.
            var name = eventId.Name ?? string.Empty;
            // Only an explicit true turns these on; false and null both drop every event whose
            // name holds ".Database.Command.".
            if (name.Contains(".Database.Command.", StringComparison.Ordinal) && _config.EfLogSql != true)
                return;
            if (name.Contains(".Database.Transaction.", StringComparison.Ordinal) && _config.EfLogTransactions != true)
                return;

            // Ids in TreatEventsAsVerbose are written at Verbose whatever level EF gave them, so
            // they appear only when the sink allows Verbose.
            var level = _config.TreatEventsAsVerbose.Contains(eventId.Id) ? LogEventLevel.Verbose : ToSerilog(logLevel);
            if (logLevel == LogLevel.None || !_logger.IsEnabled(level))
                return;

            // The :l format writes the message without the quotes Serilog puts around strings.
            _logger.Write(level, exception, "{EventId} {Message:l}", eventId.Id, formatter(state, exception));
        }

        /// <summary>
        /// Critical, and any value not listed, maps to Fatal.
        /// </summary>
        private static LogEventLevel ToSerilog(LogLevel level) => level switch
        {
            LogLevel.Trace => LogEventLevel.Verbose,
            LogLevel.Debug => LogEventLevel.Debug,
            LogLevel.Information => LogEventLevel.Information,
            LogLevel.Warning => LogEventLevel.Warning,
            LogLevel.Error => LogEventLevel.Error,
            _ => LogEventLevel.Fatal
        };
    }
}
