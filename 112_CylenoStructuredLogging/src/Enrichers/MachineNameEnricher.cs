using System;

using Serilog.Core;
using Serilog.Events;

namespace Cyleno.StructuredLogging.Enrichers
{
    public class MachineNameEnricher : ILogEventEnricher
    {
        // ReSharper disable once MemberCanBePrivate.Global
        public const string MachineNamePropertyName = "MachineName";

        /// <summary>
        /// Built on the first event and reused; an event that already has MachineName keeps it.
        /// </summary>
        private LogEventProperty _cachedProperty;

        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            _cachedProperty = _cachedProperty ?? propertyFactory.CreateProperty(MachineNamePropertyName, Environment.MachineName);
            logEvent.AddPropertyIfAbsent(_cachedProperty);
        }
    }
}
