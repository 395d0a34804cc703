using System;
using Microsoft.Extensions.Logging;
using Serilog.Events;
using Cyleno.StructuredLogging;

namespace Cyleno.ServiceNow.Client.ImplSnow
{
	/// <summary>
	/// Writes the client's Microsoft.Extensions.Logging output to the Serilog logger it was registered with,
	/// the category as SourceContext. A ScopeInfo scope is a log operation (Cyleno.StructuredLogging) named
	/// by its message, whose finish text AddScopeEndText fills.
	/// </summary>
	internal sealed class SNowLoggerProvider : ILoggerProvider
	{
		private readonly Serilog.ILogger _logger;

		public SNowLoggerProvider(Serilog.ILogger logger)
		{
			_logger = logger;
		}

		/// <summary>
		/// Each category gets its own Serilog logger with SourceContext set to the category name.
		/// </summary>
		public ILogger CreateLogger(string categoryName) => new Logger(_logger.ForContext("SourceContext", categoryName));

		/// <summary>
		/// The Serilog logger handed in is not disposed here.
		/// </summary>
		public void Dispose()
		{
		}

		public sealed class ScopeInfo
		{
			public ScopeInfo(string message, string info)
			{
				Message = message;
				Info = info;
			}

			public string Message { get; }
			public string Info { get; }
		}

		private sealed class Logger : ILogger
		{
			private readonly Serilog.ILogger _logger;

			public Logger(Serilog.ILogger logger)
			{
				_logger = logger;
			}

			/// <summary>
			/// Only ScopeInfo opens an operation; any other state gets null and no scope.
			/// </summary>
			public IDisposable BeginScope<TState>(TState state) where TState : notnull =>
				state is ScopeInfo scope ? _logger.Operation(scope.Message, scope.Info) : null;

			/// <summary>
			/// LogLevel.None is never enabled, though ToSerilog would map it to Fatal.
			/// </summary>
			public bool IsEnabled(LogLevel logLevel) => logLevel != LogLevel.None && _logger.IsEnabled(ToSerilog(logLevel));

			public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
			{
				if (IsEnabled(logLevel))
					_logger.Write(ToSerilog(logLevel), exception, "{Message:l}", formatter(state, exception));
			}

			/// <summary>
			/// Critical, and any level not listed, map to Fatal.
			/// </summary>
			private static LogEventLevel ToSerilog(LogLevel level) => level switch
			{
				LogLevel.Trace => LogEventLevel.Verbose,
				LogLevel.Debug => LogEventLevel.Debug,
				LogLevel.Information => LogEventLevel.Information,
				LogLevel.Warning => LogEventLevel.Warning,
				LogLevel.Error => LogEventLevel.Error,
				_ => LogEventLevel.Fatal
			};
		}
	}
}
