/*
 * Adds the current process name to each log event. The property is built on the first call and
 * reused, and a property already on the event is kept.
 */
using System.Diagnostics;

using Serilog.Core;
using Serilog.Events;

namespace Cyleno.StructuredLogging.Enrichers
{
    public class ProcessNameEnricher : ILogEventEnricher
    {
        // ReSharper disable once MemberCanBePrivate.Global
        public const string ProcessNamePropertyName = "ProcessName";

        private LogEventProperty _cachedProperty;


        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            _cachedProperty = _cachedProperty ?? propertyFactory.CreateProperty(ProcessNamePropertyName, Process.GetCurrentProcess().ProcessName);
            logEvent.AddPropertyIfAbsent(_cachedProperty);
        }
    }
}
