using System;
using System.Collections.Generic;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Cyleno.StructuredLogging.Sinks;

namespace Cyleno.StructuredLogging
{
	/// <summary>
	/// Logger handed out by <see cref="LogProvider"/>: it asks the provider for its current logger on every
	/// call and applies the extender to it, so a rebuilt configuration reaches loggers already handed out.
	/// </summary>
	internal sealed partial class LogWrapper : ILogger
	{
		private readonly ILogProvider _provider;
		private readonly Func<ILogger, ILogger> _logExtender;
		private LogContainer? _extended;

		public LogWrapper(ILogProvider provider, Func<ILogger, ILogger> logExtender)
		{
			_provider = provider ?? throw new ArgumentNullException(nameof(provider));
			_logExtender = logExtender ?? throw new ArgumentNullException(nameof(logExtender));
		}

		public string? LogId => _provider.GetLogContainer().LogId;

		private ILogger Inst
		{
			get
			{
				var root = _provider.GetLogContainer();
				var extended = _extended;

				// A derived container keeps its root's Id, so a new Id means the root was rebuilt.
				if (extended == null || extended.Id != root.Id)
				{
					_extended = extended = new LogContainer(root, _logExtender);
				}

				// The sinks remember write errors under the log id of the thread that writes.
				SinkExceptions.CurrentThreadLogId = extended.LogId;
				return extended.Inst;
			}
		}

		public void Write(LogEvent logEvent) => Inst.Write(logEvent);

		public void Write(LogEventLevel level, Exception? exception, string messageTemplate, params object?[]? propertyValues)
			=> Inst.Write(level, exception, messageTemplate, propertyValues);

		public bool IsEnabled(LogEventLevel level) => Inst.IsEnabled(level);

		public bool BindMessageTemplate(string messageTemplate, object?[]? propertyValues, out MessageTemplate parsedTemplate, out IEnumerable<LogEventProperty> boundProperties)
			=> Inst.BindMessageTemplate(messageTemplate, propertyValues, out parsedTemplate, out boundProperties);

		public bool BindProperty(string? propertyName, object? value, bool destructureObjects, out LogEventProperty property)
			=> Inst.BindProperty(propertyName, value, destructureObjects, out property);

		public ILogger ForContext(ILogEventEnricher enricher)
			=> new LogWrapper(_provider, l => _logExtender(l).ForContext(enricher));

		public ILogger ForContext(IEnumerable<ILogEventEnricher> enrichers)
			=> new LogWrapper(_provider, l => _logExtender(l).ForContext(enrichers));

		public ILogger ForContext(string propertyName, object? value, bool destructureObjects = false)
			=> new LogWrapper(_provider, l => _logExtender(l).ForContext(propertyName, value, destructureObjects));
	}
}
