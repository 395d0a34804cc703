/*
 * Forwards each log event unchanged to the wrapped sink, and defines no Dispose, so the wrapped
 * sink is never disposed through it.
 */
using System;
using Serilog.Core;
using Serilog.Events;

namespace Cyleno.StructuredLogging.Sinks.Files
{
    /// <summary> Log EventSink, который не умеет Dispose </summary>
    public class NoDisposeSinkWrapper : ILogEventSink
	{
		private readonly ILogEventSink _sink;

		public NoDisposeSinkWrapper(ILogEventSink sink)
		{
			// Rejecting null here lets Emit forward without a check.
			_sink = sink ?? throw new ArgumentNullException(nameof(sink));
		}

		public void Emit(LogEvent logEvent)
		{
			 _sink.Emit(logEvent);
		}
	}
}
