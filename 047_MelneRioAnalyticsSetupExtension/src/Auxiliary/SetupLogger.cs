/*
 * Adapts ILogger to a message acceptor. Every level counts as enabled and scopes do nothing. Each
 * entry is formatted into text prefixed with its level and an optional source name, then handed to
 * the acceptor.
 */
using System;
using Microsoft.Extensions.Logging;
using MelneRio.Analytics.SetupExtension.Auxiliary.Logger;

namespace MelneRio.Analytics.SetupExtension.Auxiliary
{
    internal sealed class SetupLogger : ILogger
    {
        private readonly ILogMessageAcceptor _logMessageAcceptor;
        private readonly string _sourceName;

        public SetupLogger(ILogMessageAcceptor logMessageAcceptor, string? sourceName = null)
        {
            _logMessageAcceptor = logMessageAcceptor;
            _sourceName = sourceName!;
        }

        public IDisposable BeginScope<TState>(TState state)
        {
            return new ScopeStub();
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            return true;
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception,
            Func<TState, Exception?, string> formatter)
        {
            ArgumentNullException.ThrowIfNull("formatter", nameof(formatter));

            string message = formatter(state, exception);

            if (exception != null)
            {
                // Exception details, including the stack trace, follow the message on new lines.
                message += Environment.NewLine + exception.ToString();
            }

            // For example, Information with source "Worker" and text "Done" becomes "[Information]
            // Worker: Done". A null or empty source drops the name and colon.
            message = string.IsNullOrEmpty(_sourceName) ? $"[{logLevel}] {message}" : $"[{logLevel}] {_sourceName}: {message}";

            _logMessageAcceptor.Accept(message);
        }


        private class ScopeStub : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
