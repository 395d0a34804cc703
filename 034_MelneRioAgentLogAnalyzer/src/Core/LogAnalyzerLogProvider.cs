using System;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace MelneRio.Agent.LogAnalyzer.Core;

/// <summary>
/// Loggers of the analyzer's classes. They are often made in static fields, before Program sets the agent's logger
/// factory, so each one looks the factory up when it first writes.
/// </summary>
public static class LogAnalyzerLogProvider
{
    private static ILoggerFactory _loggerFactory = NullLoggerFactory.Instance;

    public static void SetLoggerFactory(ILoggerFactory loggerFactory) => _loggerFactory = loggerFactory ?? NullLoggerFactory.Instance;

    /// <summary>
    /// A logger with the given name, or else named after the calling source file (its class).
    /// </summary>
    public static ILogger GetLogger(string name = null, [CallerFilePath] string callerFile = "")
        => new DeferredLogger(name ?? Path.GetFileNameWithoutExtension(callerFile.Replace('\\', '/')));

    public static ILogger GetLogger<T>() => new DeferredLogger(typeof(T).FullName);

    private sealed class DeferredLogger(string name) : ILogger
    {
        private ILogger _logger;
        private ILoggerFactory _factory;

        private ILogger Logger
        {
            get
            {
                var factory = _loggerFactory;
                if (!ReferenceEquals(factory, _factory))
                {
                    _logger = factory.CreateLogger(name);
                    _factory = factory;
                }

                return _logger;
            }
        }

        public IDisposable BeginScope<TState>(TState state) where TState : notnull => Logger.BeginScope(state);

        public bool IsEnabled(LogLevel logLevel) => Logger.IsEnabled(logLevel);

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
            => Logger.Log(logLevel, eventId, state, exception, formatter);
    }
}
