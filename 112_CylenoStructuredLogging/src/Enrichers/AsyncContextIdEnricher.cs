using System.Threading;

using Serilog.Core;
using Serilog.Events;

namespace Cyleno.StructuredLogging.Enrichers
{
    public class AsyncContextIdEnricher : ILogEventEnricher
    {
        // ReSharper disable once MemberCanBePrivate.Global
        public const string AsyncContextIdPropertyName = "AsyncContextId";

        /// <summary>
        /// The logical flow's context; it follows awaits across threads, and a flow that logs
        /// without one is given a new one.
        /// </summary>
        public static readonly AsyncLocal<ContextInfo> CurAsyncContextId = new AsyncLocal<ContextInfo>();

        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            var context = CurAsyncContextId.Value ?? (CurAsyncContextId.Value = new ContextInfo());
            logEvent.AddPropertyIfAbsent(new LogEventProperty(AsyncContextIdPropertyName, new ScalarValue(context.ContextId)));
        }

        public sealed class ContextInfo
        {
            private static int _lastContextId;

            public int ContextId { get; } = Interlocked.Increment(ref _lastContextId);
        }
    }
}
