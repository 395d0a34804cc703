using System;
using System.Linq;
using Serilog.Events;
using Serilog.Parsing;

namespace Cyleno.StructuredLogging.Sinks.Files
{
	internal sealed partial class FileWriter
	{
		/// <summary>
		/// Builds an event of the sink's own (queue overload, rotation) with the text taken as it is: braces in
		/// it are not read as template holes.
		/// </summary>
		internal static LogEvent MakeLogEvent(string message, LogEventLevel level, Exception exception)
		{
			var template = new MessageTemplate(new MessageTemplateToken[] { new TextToken(message ?? string.Empty) });
			return new LogEvent(DateTimeOffset.Now, level, exception, template, Enumerable.Empty<LogEventProperty>());
		}
	}
}
