using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;
using Serilog.Parsing;
using Cyleno.StructuredLogging.Enrichers;

namespace Cyleno.StructuredLogging.Formatting
{
	/// <summary>
	/// Default text layout of the log files, one event per line, e.g.
	/// <c>05.03.2024 14:07:09.123 [INF] 4711:12 #3 Worker [Load_data.Parse] Started {MachineName="HOST"}</c>:
	/// time, level, process:thread, async context, source context, open operations, message and the
	/// properties the message does not show; an exception follows on the next lines.
	/// </summary>
	public class TextLogFormatter : ITextFormatter
	{
		private const string TimestampFormat = "dd.MM.yyyy HH:mm:ss.fff";

		/// <summary> Properties shown in the line's head, so they are not repeated at its end </summary>
		private static readonly HashSet<string> HeadProperties = new HashSet<string>
		{
			ProcessIdEnricher.ProcessIdPropertyName,
			ThreadIdEnricher.ThreadIdPropertyName,
			AsyncContextIdEnricher.AsyncContextIdPropertyName,
			Constants.SourceContextPropertyName,
			LogOperationEnricher.LogOperationPropertyName,
		};

		public void Format(LogEvent logEvent, TextWriter output)
		{
			output.Write(logEvent.Timestamp.ToString(TimestampFormat, CultureInfo.InvariantCulture));
			output.Write(" [");
			output.Write(LevelCode(logEvent.Level));
			output.Write("] ");
			WriteScalar(logEvent, ProcessIdEnricher.ProcessIdPropertyName, output, string.Empty, ":");
			WriteScalar(logEvent, ThreadIdEnricher.ThreadIdPropertyName, output, string.Empty, " ");
			WriteScalar(logEvent, AsyncContextIdEnricher.AsyncContextIdPropertyName, output, "#", " ");
			WriteScalar(logEvent, Constants.SourceContextPropertyName, output, string.Empty, " ");
			WriteScalar(logEvent, LogOperationEnricher.LogOperationPropertyName, output, string.Empty, " ");

			logEvent.RenderMessage(output, CultureInfo.InvariantCulture);

			// Properties named in the message template are already in the message text.
			var inMessage = new HashSet<string>(logEvent.MessageTemplate.Tokens.OfType<PropertyToken>().Select(t => t.PropertyName));
			var rest = logEvent.Properties.Where(p => !HeadProperties.Contains(p.Key) && !inMessage.Contains(p.Key)).ToList();
			if (rest.Count > 0)
			{
				output.Write(" {");
				for (var i = 0; i < rest.Count; i++)
				{
					if (i > 0) output.Write(", ");
					output.Write(rest[i].Key);
					output.Write('=');
					rest[i].Value.Render(output, null, CultureInfo.InvariantCulture);
				}
				output.Write('}');
			}

			output.WriteLine();

			if (logEvent.Exception != null)
			{
				output.WriteLine(logEvent.Exception.ToString());
			}
		}

		/// <summary> Writes the property's raw value (strings without quotes) between prefix and suffix, if the event has it </summary>
		private static void WriteScalar(LogEvent logEvent, string propertyName, TextWriter output, string prefix, string suffix)
		{
			if (!logEvent.Properties.TryGetValue(propertyName, out var value)) return;

			output.Write(prefix);
			if (value is ScalarValue scalar)
				output.Write(Convert.ToString(scalar.Value, CultureInfo.InvariantCulture));
			else
				value.Render(output, null, CultureInfo.InvariantCulture);
			output.Write(suffix);
		}

		private static string LevelCode(LogEventLevel level)
		{
			switch (level)
			{
				case LogEventLevel.Verbose: return "VRB";
				case LogEventLevel.Debug: return "DBG";
				case LogEventLevel.Information: return "INF";
				case LogEventLevel.Warning: return "WRN";
				case LogEventLevel.Error: return "ERR";
				case LogEventLevel.Fatal: return "FTL";
				default: return level.ToString().ToUpperInvariant();
			}
		}
	}
}
