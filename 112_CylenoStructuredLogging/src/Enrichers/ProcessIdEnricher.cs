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
            _cachedProperty = _cachedProperty ?? propertyFactory.CreateProperty(ProcessIdPropertyName, Environment.ProcessId);
            logEvent.AddPropertyIfAbsent(_cachedProperty);
        }
    }
}
