/*
 * An ILogger decorator that tags each entry with an agent id. Every Log call is forwarded to the
 * wrapped logger with the text held in a private state object and a formatter that prefixes
 * "[agent <id>]". Enabled checks and scopes pass through unchanged.
 */
using Microsoft.Extensions.Logging;

namespace MelneRio.Collector.Vcf.Proxy.Logging
{
    public class VcfProxyLogger : ILogger
    {
        private readonly ILogger _logger;
        private readonly Guid _agentId;

        public VcfProxyLogger(ILogger logger, Guid agentId)
        {
            _logger = logger;
            _agentId = agentId;
        }

        /// <summary>
        /// The caller's formatter is set aside and the text comes from state.ToString(), which for
        /// the standard LogX extension methods is already the formatted message.
        /// </summary>
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            _logger.Log(logLevel, eventId, new VcfProxyLog(state.ToString()!), exception, GetFormatter);
        }

        private string GetFormatter(VcfProxyLog state, Exception exception)
        {
            return $"[agent {_agentId}] {state}";
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            return _logger.IsEnabled(logLevel);
        }

        public IDisposable BeginScope<TState>(TState state)
        {
            return _logger.BeginScope(state);
        }

        private class VcfProxyLog
        {
            private string _message;

            public VcfProxyLog(string message)
            {
                _message = message;
            }

            public override string ToString()
            {
                return _message;
            }
        }
    }
}
