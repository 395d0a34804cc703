using System;

using Serilog.Core;
using Serilog.Events;

namespace Cyleno.StructuredLogging.Enrichers
{
    public class ProcessIdEnricher : ILogEventEnricher
    {
        // ReSharper disable once MemberCanBePrivate.Global
        public const string ProcessIdPropertyName = "ProcessId";

        private LogEventProperty _cachedProperty;

        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
#if NET48
            _cachedProperty = _cachedProperty ?? propertyFactory.CreateProperty(ProcessIdPropertyName, System.Diagnostics.Process.GetCurrentProcess().Id);
#else
            _cachedProperty = _cachedProperty ?? propertyFactory.CreateProperty(ProcessIdPropertyName, Environment.ProcessId);
#endif
            logEvent.AddPropertyIfAbsent(_cachedProperty);
        }
    }
}
