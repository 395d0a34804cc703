using Serilog.Core;
using Serilog.Events;

using Cyleno.StructuredLogging.Context;

namespace Cyleno.StructuredLogging.Enrichers
{
    public class LogOperationEnricher : ILogEventEnricher
    {
        // ReSharper disable once MemberCanBePrivate.Global
        public const string LogOperationPropertyName = "LogOperation";

        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            // The chain of open operations, e.g. "[Load_data.Parse]", taken when the event is written.
            var operations = LogOperation.CurrentOperation?.ToString();
            if (string.IsNullOrEmpty(operations)) return;

            logEvent.AddPropertyIfAbsent(new LogEventProperty(LogOperationPropertyName, new ScalarValue(operations)));
        }
    }
}
