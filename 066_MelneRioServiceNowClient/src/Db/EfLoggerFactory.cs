/*
 * Routes Entity Framework's Microsoft.Extensions.Logging output into Serilog through a single
 * MsLoggerAdapter that every category shares, with added providers ignored. The adapter filters
 * before writing: the SQL-command event goes to a separate SQL-query logger only under detailed
 * logging, listed low-level events are dropped below Warning, and exceptions of listed types are
 * written as message text without the exception object. The Serilog target is held per async flow,
 * set through SetCurrentLogger, with a default logger when none was set.
 */
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Serilog.Events;
using Cyleno.StructuredLogging;
using SelvoVio;

namespace MelneRio.ServiceNow.Client.Db;

internal class EfLoggerFactory : ILoggerFactory
{
	/// <summary>
	/// Affects only the current async flow and the work it starts, because the adapter keeps the
	/// logger in an AsyncLocal.
	/// </summary>
	public void SetCurrentLogger(Serilog.ILogger logger) 
		=> _loggerAdapter.SetCurrentLogger(logger);
		
	private readonly MsLoggerAdapter _loggerAdapter = new MsLoggerAdapter();


	public ILogger CreateLogger(string categoryName) => _loggerAdapter;

	public void Dispose() {}

	public void AddProvider(ILoggerProvider provider) {}


	/// <summary>
	/// These are dropped only when logged below Warning; at Warning or higher they still pass.
	/// </summary>
	private static readonly int[] IgnoredEevents =
	[
	    10403, // ConnectionOpened: OpenConnection(...) (transient failure - will be retried after delay)
	    20101, // chatty "Executed DbCommand" (!!)
	]; 
	
	/// <summary>
	/// Matched by short type name, case-insensitively, against the exception and its direct inner
	/// exception only.
	/// </summary>
	private static readonly HashSet<string> ExceptionsToHide = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
	{
		"SecurityTokenInvalidLifetimeException",
		"SqlException",
		"AuthenticationException",
	};
	

	#region MsLoggerAdapter class

	private class MsLoggerAdapter : ILogger
	{
		private const int ExecutedDbCommandEventId = 20101;
		
		/// <summary>
		/// AsyncLocal keeps concurrent flows apart even though SNowDbContext shares one static
		/// factory, and therefore one adapter.
		/// </summary>
		private readonly AsyncLocal<Serilog.ILogger?> _threadLog = new();
		private static readonly Serilog.ILogger DefaultLogger = LogProvider.GetLogger("Cyleno.ServiceNow.Client", null);
		private readonly Serilog.ILogger _sqlQueryLogger = LogProvider.GetLogger(null, "Cyleno.ServiceNow.Client.SqlQuery");

		private Serilog.ILogger Logger => _threadLog.Value ?? DefaultLogger;
		
		/// <summary>
		/// Verbose on the current logger lowers the IsEnabled threshold from Information to Debug.
		/// </summary>
		private bool Detailed => Logger.IsEnabled(LogEventLevel.Verbose);

		public void SetCurrentLogger(Serilog.ILogger logger) => _threadLog.Value = logger;
		
		public void Log<TState>(
			LogLevel logLevel,
			EventId eventId,
			TState state,
			Exception? exception,
			Func<TState, Exception?, string> formatter)
		{
			var log = Logger;

			// Checked before IgnoredEevents: without detailed logging this event is dropped; with
			// it, the event goes to the SQL-query logger instead of the current one.
			if (eventId.Id == ExecutedDbCommandEventId)
			{
				if (!CommonSettings.DetailedLogging)
				{
					return;
				}

				log = _sqlQueryLogger;
			}
			else if (logLevel < LogLevel.Warning && IgnoredEevents.Contains(eventId.Id))
			{
				return;
			}

			try
			{
				var level = ConvertLevel(logLevel);

				// Either the exception itself or a wrapped inner one can match, e.g. an exception
				// whose InnerException is a SqlException.
				if ((exception != null && ExceptionsToHide.Contains(exception.GetType().Name))
				    || (exception?.InnerException != null && ExceptionsToHide.Contains(exception.InnerException.GetType().Name)))
				{
					// This gets split to multiple lines, but keeps SQL Error info.
					// Log message has Message of exception.

					if (state is IReadOnlyCollection<KeyValuePair<string, object>>)
					{
						// With structured state the text comes only from the exception, including
						// its SQL errors, and Error or Fatal is lowered to Warning.
						var msg = FormatException(exception);
						if (level > LogEventLevel.Warning)
							level = LogEventLevel.Warning;

						log.Write(level, msg ?? "");
					}
					else
					{
						// Trailing dots and spaces are trimmed before the exception message is
						// appended, e.g. "Save failed . " plus "Timeout" gives "Save failed.
						// Timeout".
						var message = formatter?.Invoke(state, null) ?? state?.ToString() ?? "N/A";
						log.Write(level, message.TrimEnd('.', ' ') + ". " + exception.Message);
					}
				}
				else
				{
					// The formatter gets no exception because Serilog receives it as its own
					// argument.
					var message = formatter?.Invoke(state, null) ?? state?.ToString() ?? "N/A";
					log.Write(level, exception, message);
				}
			}
			catch (Exception logEx)
			{
				// A formatting or write failure is reported on the same logger instead of
				// propagating into Entity Framework.
				log.Write(LogEventLevel.Error, logEx, "Unable to write log message");
			}
		}

		/// <summary>
		/// Trace can never be enabled, since the threshold is at least Debug.
		/// </summary>
		public bool IsEnabled(LogLevel logLevel)
			=> logLevel >= (Detailed ? LogLevel.Debug : LogLevel.Information);

		/// <summary>
		/// Calls are compiled only in DEBUG builds; the body formats the message, discards the text
		/// and swallows any formatting error.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		// ReSharper disable once UnusedParameter.Local
		private void WriteDebugLog<TState>(LogLevel logLevel, EventId eventId, 
			TState state, Exception? exception, Func<TState, Exception?, string> formatter)
		{
			try
			{
				_ = formatter?.Invoke(state, exception) ?? state?.ToString();
			}
			catch (Exception)
			{
			}
		}
		
		private LogEventLevel ConvertLevel(LogLevel logLevel)
		{
			// Trace and None both become Verbose; values outside the enum fall back to Debug.
			return logLevel switch
			{
				LogLevel.Critical => LogEventLevel.Fatal,
				LogLevel.Error => LogEventLevel.Error,
				LogLevel.Warning => LogEventLevel.Warning,
				LogLevel.Information => LogEventLevel.Information,
				LogLevel.Debug => LogEventLevel.Debug,
				LogLevel.Trace => LogEventLevel.Verbose,
				LogLevel.None => LogEventLevel.Verbose,
				_ => LogEventLevel.Debug,
			};
		}

		/// <summary>
		/// No scope is created, so scope state never reaches Serilog events.
		/// </summary>
		public IDisposable? BeginScope<TState>(TState state) => null;
		
		// --------------------------------------------------------------

		private static string? FormatException(Exception ex)
		{
			var sb = new System.Text.StringBuilder();
			var addedEx = false;

			// Looks for SQL details on the exception or one level down, matching the
			// inner-exception check in Log.
			var sqlError = ex as SqlException ?? ex.InnerException as SqlException;
			
			if (sqlError?.Errors?.Count > 0)
			{
				foreach (SqlError se in sqlError.Errors)
				{
					// Notes whether a SQL error message repeats the exception message, so that
					// message is not added a second time.
					addedEx |= se.Message.EqualsInv(ex.Message);

					// Second and later errors start on a new line indented by one space.
					if (sb.Length > 0)
						sb.AppendLine().Append(" ");

					sb.Append($"SQL Error {se.Number}: {se.Message}");

					// State and Class are shown only when above 0, and LineNumber only when above
					// 1.
					if (se.State > 0)
					{
						sb.Append($" State: {se.State}");
					}

					if (se.Class > 0)
					{
						sb.Append($" Class: {se.Class}");
					}

					if (se.LineNumber > 1)
					{
						sb.Append($" LineNumber: {se.LineNumber}");
					}

					if (!string.IsNullOrEmpty(se.Procedure))
					{
						sb.Append($" Procedure: {se.Procedure}");
					}
				}
			}

			// The exception message goes first, followed by any SQL errors on a tab-indented new
			// line; without a SqlException the result is only ex.Message.
			if (!addedEx)
			{
				if (sb.Length > 0)
					sb.Insert(0, "\r\n\t");
					
				sb.Insert(0, ex.Message);
			}

			return sb.ToString();
		}
	}

	#endregion
}
