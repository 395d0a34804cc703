using System;

using Serilog.Core;
using Serilog.Events;

namespace Cyleno.StructuredLogging.Enrichers
{
    public class EnvironmentUserNameEnricher : ILogEventEnricher
    {
        // ReSharper disable once MemberCanBePrivate.Global
        public const string EnvironmentUserNamePropertyName = "EnvironmentUserName";

        /// <summary>
        /// Built on the first event and reused, so the names are read once per enricher.
        /// </summary>
        private LogEventProperty _cachedProperty;

        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            // DOMAIN\user, the same form StartInfo records as Account.
            _cachedProperty = _cachedProperty ?? propertyFactory.CreateProperty(EnvironmentUserNamePropertyName, $"{Environment.UserDomainName}\\{Environment.UserName}");
            // An event that already has the property keeps its own value.
            logEvent.AddPropertyIfAbsent(_cachedProperty);
        }
    }
}
