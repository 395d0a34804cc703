/*
 * A logger factory decorator: each logger it creates wraps the inner factory's logger for the same
 * category in a VcfProxyLogger bound to this agent id. Provider registration and disposal go to
 * the inner factory.
 */
using Microsoft.Extensions.Logging;

namespace MelneRio.Collector.Vcf.Proxy.Logging
{
    public class VcfProxyLoggerFactory : ILoggerFactory
    {
        private readonly ILoggerFactory _loggerFactory;
        private readonly Guid _agentId;

        public VcfProxyLoggerFactory(ILoggerFactory loggerFactory, Guid agentId)
        {
            _loggerFactory = loggerFactory;
            _agentId = agentId;
        }

        /// <summary>
        /// Disposing this factory also disposes the wrapped one.
        /// </summary>
        public void Dispose()
        {
            _loggerFactory.Dispose();
        }

        public ILogger CreateLogger(string categoryName)
        {
            return new VcfProxyLogger(_loggerFactory.CreateLogger(categoryName), _agentId);
        }

        public void AddProvider(ILoggerProvider provider)
        {
            _loggerFactory.AddProvider(provider);
        }
    }
}
