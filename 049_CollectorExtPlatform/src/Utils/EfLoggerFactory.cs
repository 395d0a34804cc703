using Microsoft.Extensions.Logging;
using Serilog.Events;
using Serilog.Extensions.Logging;
using ILogger = Serilog.ILogger;

namespace Collector.ExtPlatform.Utils
{
    /// <summary>
    /// Sends EF Core's logs to the logger of the database context created last (CollectorDbContext sets it).
    /// </summary>
    internal class EfLoggerFactory : MsLoggerFactory
    {
        private readonly CurrentLogger _current;

        public EfLoggerFactory() : this(new CurrentLogger())
        {
        }

        private EfLoggerFactory(CurrentLogger current) : base(current)
        {
            _current = current;
        }

        public void SetCurrentLogger(ILogger logger)
        {
            _current.Logger = logger;
        }

        private class CurrentLogger : ILogger
        {
            public volatile ILogger Logger = Serilog.Core.Logger.None;

            public bool IsEnabled(LogEventLevel level) => Logger.IsEnabled(level);

            public void Write(LogEvent logEvent) => Logger.Write(logEvent);
        }
    }

    /// <summary>
    /// Microsoft.Extensions.Logging loggers (of the shared REST proxy) that write to a task's logger.
    /// </summary>
    internal class MsLoggerFactory : ILoggerFactory
    {
        private readonly SerilogLoggerFactory _factory;

        public MsLoggerFactory(ILogger logger)
        {
            _factory = new SerilogLoggerFactory(logger);
        }

        public Microsoft.Extensions.Logging.ILogger CreateLogger(string categoryName) => _factory.CreateLogger(categoryName);

        public void AddProvider(ILoggerProvider provider) => _factory.AddProvider(provider);

        public void Dispose() => _factory.Dispose();
    }
}
