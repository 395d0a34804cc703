/*
 * Creates client- or server-side Channels over a stream provider. Each Channel uses a duplex that
 * frames messages on the provider's stream. When given a plain ILogger, the factory wraps it in an
 * object that acts as both factory and logger and prefixes each message with the last requested
 * category. A client logs under "cln" and a server under "srv".
 */
using System;
using System.IO;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace Cyleno.DM.Requester.Interaction.Specific.Stream;

public static class ChannelFactory
{
    public static Channel Client(IStreamProvider streamProvider, ILogger? logger = null)
    {
        // The wrapper lets the ILogger overload reuse the ILoggerFactory overload; a null logger
        // becomes NullLogger.
        var log = new LoggerFactoryWrapper(logger ?? NullLogger.Instance);
        return Client(streamProvider, loggerFactory: log);
    }
    public static Channel Client(IStreamProvider streamProvider, ILoggerFactory loggerFactory)
    {
        // Guards against a null factory passed despite the non-nullable parameter.
        loggerFactory ??= new LoggerFactoryWrapper(NullLogger.Instance);
        var logger = loggerFactory.CreateLogger("cln");
        return StreamChannel.ForClient(new ClientDuplex(streamProvider, logger), loggerFactory);
    }
    public static Channel Server(IStreamProvider streamProvider, ILogger? logger = null)
    {
        var log = new LoggerFactoryWrapper(logger ?? NullLogger.Instance);
        return Server(streamProvider, loggerFactory: log);
    }
    public static Channel Server(IStreamProvider streamProvider, ILoggerFactory loggerFactory)
    {
        loggerFactory ??= new LoggerFactoryWrapper(NullLogger.Instance);
        var logger = loggerFactory.CreateLogger("srv");
        return StreamChannel.ForServer(new ServerDuplex(streamProvider, logger), loggerFactory);
    }
    /// <summary>
    /// CreateLogger always returns this same object, so a later CreateLogger call on it changes the
    /// prefix for every logger it has already handed out.
    /// </summary>
    private class LoggerFactoryWrapper(ILogger logger) : ILoggerFactory, ILogger
    {
        void ILoggerFactory.AddProvider(ILoggerProvider provider)
        {
            // Extra providers are rejected; output only goes to the wrapped logger.
            throw new NotSupportedException();
        }

        private readonly ILogger _logger = logger;

        private string? _categoryName;

        ILogger ILoggerFactory.CreateLogger(string categoryName)
        {
            _categoryName = categoryName;
            return this;
        }

        IDisposable ILogger.BeginScope<TState>(TState state)
        {
            return _logger.BeginScope(state);
        }

        bool ILogger.IsEnabled(LogLevel logLevel)
        {
            return _logger.IsEnabled(logLevel);
        }

        void ILogger.Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
        {
            _logger.Log(logLevel, eventId, state, exception, (inState, inException) => $"[{_categoryName}] " + formatter(inState, inException));
        }

        /// <summary>
        /// Disposal does nothing, and the wrapped logger is left as it was.
        /// </summary>
        void IDisposable.Dispose()
        {

        }
    }
    /// <summary>
    /// Nested subclass whose static methods forward to Channel.ForClient and ForServer, passing the
    /// logger factory as the named argument factory.
    /// </summary>
    private abstract class StreamChannel : Channel
    {
        public static new Channel ForClient(Duplex duplex, ILoggerFactory loggerFactory)
        {
            return Channel.ForClient(duplex, factory: loggerFactory);
        }
        public static new Channel ForServer(Duplex duplex, ILoggerFactory loggerFactory)
        {
            return Channel.ForServer(duplex, factory: loggerFactory);
        }
    }
}
