using System;
using System.Linq;
using System.Threading.Tasks;
using Serilog;
using Serilog.Events;
using Cyleno.StructuredLogging.Enrichers;
using Cyleno.StructuredLogging.Sinks;

namespace Cyleno.StructuredLogging
{
	/// <summary>Logging extensions</summary>
	public static class LogExtensions
	{
		/// <summary>Adds a source context to the logger</summary>
		public static ILogger ForSourceContext(this ILogger log, string source)
		{
			// A null source returns the same logger unchanged, and no context property is added.
			if (source == null)
				return log;

			// destructureObjects is false, so the source is stored as a plain scalar string.
			return log.ForContext(Serilog.Core.Constants.SourceContextPropertyName, source, destructureObjects: false);
		}

		/// <summary>Tries to get a last logging exception in scope of current asynchronous call or current thread</summary>
		public static bool TryGetLoggingException(this ILogger log, out Exception? ex)
		{
			// Only a LogWrapper carries a LogId. For any other logger the lookup runs with null.
			ex = SinkExceptions.GetLogException((log as LogWrapper)?.LogId);
			return ex != null;
		}

		#region Debug log methods

		/// <summary>Writes a log event with the <see cref="LogEventLevel.Information"/>
		/// level. Removed on non DEBUG builds</summary>
		[System.Diagnostics.Conditional("DEBUG")]
		public static void DebugConditional(this ILogger log,
			Func<string> messageFunc,
			params Func<object?>[] propertyValues)
		{
			// Every delegate is wrapped, so a throwing delegate logs its exception message in
			// place of the value instead of failing the call.
			log.Write(LogEventLevel.Information, TryString(messageFunc), propertyValues?.Length > 0 ? propertyValues.Select(Try).ToArray() : new object?[0]);
		}

		/// <summary>Writes a log event with the <see cref="LogEventLevel.Debug"/>
		/// level.</summary>
		public static void Debug(this ILogger log,
			string messageTemplate,
			params object?[] propertyValues)
		{
			// Checking the level first skips the params call, and in the Func overloads it also
			// skips running the delegates.
			if (!log.IsEnabled(LogEventLevel.Debug))
			{
				return;
			}

			log.Write(LogEventLevel.Debug, messageTemplate, propertyValues);
		}

		/// <summary>Writes a log event with the <see cref="LogEventLevel.Debug"/>
		/// level.</summary>
		public static void Debug(this ILogger log,
			Func<string> messageFunc,
			params Func<object?>[] propertyValues)
		{
			if (!log.IsEnabled(LogEventLevel.Debug))
			{
				return;
			}

			log.Write(LogEventLevel.Debug, TryString(messageFunc), propertyValues?.Length > 0 ? propertyValues.Select(Try).ToArray() : new object?[0]);
		}
		
		#endregion

		#region Verbose log methods

		/// <summary>Writes a log event with the <see cref="LogEventLevel.Verbose"/>
		/// level.</summary>  
		public static void Verbose(this ILogger log,
			string messageTemplate,
			params object?[] propertyValues)
		{
			if (!log.IsEnabled(LogEventLevel.Verbose))
			{
				return;
			}

			log.Write(LogEventLevel.Verbose, messageTemplate, propertyValues);
		}

		/// <summary>Writes a log event with the <see cref="LogEventLevel.Verbose"/>
		/// level.</summary>  
		public static void Verbose(this ILogger log,
			Func<string> messageFunc,
			params Func<object?>[] propertyValues)
		{
			if (!log.IsEnabled(LogEventLevel.Verbose))
			{
				return;
			}

			log.Write(LogEventLevel.Verbose, TryString(messageFunc), propertyValues?.Length > 0 ? propertyValues.Select(Try).ToArray() : new object?[0]);
		}

		#endregion

		#region Info log methods

		/// <summary>Writes a log event with the <see cref="LogEventLevel.Information"/> level
		/// and associated exception.</summary>
		public static void Info(this ILogger log,
			string messageTemplate,
			params object?[] propertyValues)
		{
			log.Write(LogEventLevel.Information, messageTemplate, propertyValues);
		}

		/// <summary>Writes a log event with the <see cref="LogEventLevel.Information"/> level
		/// and associated exception.</summary>  
		public static void Info(this ILogger log, Exception ex, string? messageTemplate = null, params object?[] propertyValues)
		{
			// A null template becomes an empty string, so only the exception is logged.
			log.Write(LogEventLevel.Information, ex, messageTemplate ?? string.Empty, propertyValues);
		}

		#endregion

		#region Warn log methods

		/// <summary>Writes a log event with the <see cref="LogEventLevel.Warning"/> level
		/// and associated exception.</summary>
		public static void Warn(this ILogger log,
			string? messageTemplate,
			params object?[] propertyValues)
		{
			log.Write(LogEventLevel.Warning, messageTemplate ?? string.Empty, propertyValues);
		}

		/// <summary>Writes a log event with the <see cref="LogEventLevel.Warning"/> level
		/// and associated exception.</summary>
		public static void Warn(this ILogger log, Exception ex, string? messageTemplate = null, params object?[] propertyValues)
		{
			// A null template becomes an empty string, so only the exception is logged.
			log.Write(LogEventLevel.Warning, ex, messageTemplate ?? string.Empty, propertyValues);
		}

		#endregion

		#region Error log methods

		/// <summary>Writes a log event with the <see cref="LogEventLevel.Error"/> level
		/// and associated exception.</summary>  
		public static void Error(this ILogger log,
			string? messageTemplate,
			params object?[] propertyValues)
		{
			log.Write(LogEventLevel.Error, messageTemplate, propertyValues);
		}

		/// <summary>Writes a log event with the <see cref="LogEventLevel.Error"/> level
		/// and associated exception.</summary>
		public static void Error(this ILogger log, Exception ex, string? messageTemplate = null, params object?[] propertyValues)
		{
			log.Write(LogEventLevel.Error, ex, messageTemplate ?? string.Empty, propertyValues);
		}

		#endregion

		#region Fatal log methods

		/// <summary>Writes a log event with the <see cref="LogEventLevel.Fatal"/> level
		/// and associated exception.</summary>
		public static void Fatal(this ILogger log, string messageTemplate, params object?[] propertyValues)
		{
			log.Write(LogEventLevel.Fatal, messageTemplate, propertyValues);
		}

		/// <summary>Writes a log event with the <see cref="LogEventLevel.Fatal"/> level
		/// and associated exception.</summary>  
		public static void Fatal(this ILogger log, Exception ex, string? messageTemplate = null, params object?[] propertyValues)
		{
			log.Write(LogEventLevel.Fatal, ex, messageTemplate ?? string.Empty, propertyValues);
		}

		#endregion

		#region Specific log methods

		/// <summary>Logs verbose-level message inside current function</summary>
		public static void FunctionVerbose(this ILogger log,
			string? message = null, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			if (!log.IsEnabled(LogEventLevel.Verbose))
			{
				return;
			}

			// The caller name is concatenated into the template itself. Any braces in the message
			// are therefore read as template holes.
			log.Write(LogEventLevel.Verbose, "[" + caller + "]: " + message);
		}

		/// <summary>Logs verbose-level message inside current function</summary>
		public static void FunctionVerbose(this ILogger log,
			Func<string> messageFunc, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			if (!log.IsEnabled(LogEventLevel.Verbose))
			{
				return;
			}

			// The delegate runs unguarded here, unlike in Debug and Verbose, so an exception from
			// it reaches the caller.
			log.Write(LogEventLevel.Verbose, "[" + caller + "]: " + messageFunc.Invoke());
		}

		/// <summary>Logs info-level message inside current function</summary>
		public static void FunctionInfo(this ILogger log,
			string? message = null, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			log.Write(LogEventLevel.Information, "[" + caller + "]: " + message);
		}

		/// <summary>Logs warning-level message inside current function</summary>
		public static void FunctionWarning(this ILogger log,
			string? message = null, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			log.Write(LogEventLevel.Warning, "[" + caller + "]: " + message);
		}

		/// <summary>Logs warning-level message inside current function</summary>
		public static void FunctionWarning(this ILogger log,
			string message, Exception? ex, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			log.Write(LogEventLevel.Warning, ex, "[" + caller + "]: " + message);
		}

		/// <summary>Logs warning-level message inside current function</summary>
		public static void FunctionWarning(this ILogger log,
			Exception ex, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			log.Write(LogEventLevel.Warning, ex, "[" + caller + "]");
		}

		/// <summary>Logs error-level message inside current function</summary>
		public static void FunctionError(this ILogger log,
			string? message = null, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			log.Write(LogEventLevel.Error, "[" + caller + "]: " + message);
		}

		/// <summary>Logs error-level message inside current function</summary>
		public static void FunctionError(this ILogger log,
			string message, Exception ex, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			log.Write(LogEventLevel.Error, ex, "[" + caller + "]: " + message);
		}

		/// <summary>Logs error-level message inside current function</summary>
		public static void FunctionError(this ILogger log,
			Exception ex, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			log.Write(LogEventLevel.Error, ex, "[" + caller + "]");
		}

		#endregion

		#region Suppress exceptions

		/// <summary>Adds additional function to ignore exceptions, so the caller will not even
		/// know, that there were any problems in the called function and will continue as usual</summary>
		public static void SuppressException(this ILogger log, string errorText, Action func, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			try
			{
				// Every exception is caught and logged at Error level with the caller's member
				// name. Nothing is rethrown.
				func.Invoke();
			}
			catch (Exception ex)
			{
				log.FunctionError(errorText, ex, caller);
			}
		}

		/// <summary>Adds additional function to ignore exceptions, so the caller will not even
		/// know, that there were any problems in the called function and will continue as usual</summary>
		public static void SuppressException(this ILogger log, Action func, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			try
			{
				func.Invoke();
			}
			catch (Exception ex)
			{
				log.FunctionError(ex, caller);
			}
		}

		/// <summary>Adds additional function to ignore exceptions, so the caller will not even
		/// know, that there were any problems in the called functions and will continue to run</summary>
		public static TRet? SuppressException<TRet>(this ILogger log, Func<TRet> func, Func<TRet?>? getDefaultFunc = null, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			try
			{
				return func.Invoke();
			}
			catch (Exception ex)
			{
				log.FunctionError(ex, caller);
				// With no default factory the result is default(TRet), for example null or 0. An
				// exception from the factory itself is not caught.
				return getDefaultFunc != null ? getDefaultFunc.Invoke() : default;
			}
		}

		/// <summary>Adds additional function to ignore exceptions, so the caller will not even
		/// know, that there were any problems in the called function and will continue as usual</summary>
		public static async Task SuppressExceptionAsync(this ILogger log, Func<Task> func, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			try
			{
				await func.Invoke();
			}
			catch (Exception ex)
			{
				log.FunctionError(ex, caller);
			}
		}

		/// <summary>Adds additional function to ignore exceptions, so the caller will not even
		/// know, that there were any problems in the called function and will continue as usual</summary>
		public static async Task<TRet?> SuppressExceptionAsync<TRet>(this ILogger log, Func<Task<TRet>> func, Func<Task<TRet?>>? getDefaultFunc = null, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			try
			{
				return await func.Invoke();
			}
			catch (Exception ex)
			{
				log.FunctionError(ex, caller);
				// The default factory is awaited outside the try, so its failures propagate to the
				// caller.
				return getDefaultFunc != null ? await getDefaultFunc.Invoke() : default;
			}
		}

		#endregion

		#region Async shortcuts

		public static void Forget(this Task task, 
			ILogger? logger = null,
			[System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			// Continuation results are not observed. With a null logger, faults are silently
			// dropped.
			task.ContinueWith(t =>
			{
				if (t.Exception != null)
				{
					// The AggregateException from the task is logged, not its inner exception.
					logger?.FunctionError(t.Exception, caller);
				}
			});
		}

		public static void Forget(this Task<Task> task,
			ILogger? logger = null,
			[System.Runtime.CompilerServices.CallerMemberName] string? caller = null)
		{
			// Unwrap makes the continuation observe the inner task's fault, not only the outer
			// one.
			task.Unwrap().ContinueWith(t =>
			{
				if (t.Exception != null)
				{
					logger?.FunctionError(t.Exception, caller);
				}
			});
		}
		
		#endregion

		private static string TryString(Func<string> func)
		{
			try
			{
				return func();
			}
			catch (Exception e)
			{
				// On failure the exception message is used as the text that gets logged.
				return e.Message;
			}
		}

		private static object? Try(Func<object?> func)
		{
			try
			{
				return func();
			}
			catch (Exception e)
			{
				return e.Message;
			}
		}
	}

}
