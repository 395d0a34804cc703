/*
 * Static facade that sends every message through one Serilog logger, fetched once from LogProvider
 * with an empty name, and grouped here by level. Overloads that take a format and arguments run
 * string.Format first, so the logger receives finished text rather than a message template.
 * Exception overloads either attach the exception itself or log only its Message. LogSecureData is
 * a shared switch that ExceptionHelper reads to decide whether machine and user details are
 * written.
 */
using System;
using Serilog;
using Cyleno.StructuredLogging;

namespace Utilities
{
	public class BaseLog
	{
        static readonly Serilog.ILogger Log = LogProvider.GetDefaultLogger("");

        public static bool LogSecureData { get; set; } = false;

		public static void WriteError(string message)
        {
			Log.Error(message);
        }
		public static void WriteInfo(string message)
		{
			Log.Info(message);
		}
		public static void WriteInfo(Exception ex)
		{
			// Logs the exception object itself at Information level with an empty message text.
			Log.Write(Serilog.Events.LogEventLevel.Information, ex, string.Empty);
		}
		public static void WriteDebug(string message)
		{
			Log.Debug(message);
		}
		public static void WriteWarn(string prefix, Exception ex)
		{
			Log.Warn(ex, $"{prefix} {ex.Message}");
		}
		public static void WriteWarn(string format, params object[] arg)
		{
			Log.Warn(string.Format(format, arg));
		}
		public static void WriteWarn(Exception ex)
		{
			Log.Write(Serilog.Events.LogEventLevel.Warning, ex, string.Empty);
		}

		// Errors
		public static void WriteError(string prefix, Exception ex)
		{
			Log.Error(ex, $"{prefix} {ex.Message}");
		}
		public static void WriteError(Exception ex)
		{
			// The null cast selects the LogExtensions.Error overload that takes a string message,
			// so the exception is attached while the message stays empty.
			LogExtensions.Error(Log, ex, (string)null);
		}
		public static void WriteError(string format, params object[] arg)
		{
			Log.Error(string.Format(format, arg));
		}

		// Info (legacy Logging API)
		public static void WriteLog(string prefix, Exception ex)
		{
			Log.Info($"{prefix} {ex.Message}");
		}
        public static void WriteLog(Exception ex)
		{
			// A null Message becomes an empty string; the stack trace and inner exceptions are not
			// logged by this overload.
			Log.Info(ex.Message ?? "");
		}
		public static void WriteLog(string format, params object[] arg)
		{
			Log.Info(string.Format(format, arg));
		}
		public static void WriteLog(string message)
		{
			Log.Info(message);
		}
		public static void WriteCharacters(char ch, int cnt)
		{
			// Logs one character repeated cnt times, e.g. ('-', 5) writes "-----"; a negative
			// count makes the string constructor throw ArgumentOutOfRangeException.
			Log.Info(new string(ch, cnt));
		}
		public static void WriteInfo(string format, params object[] arg)
		{
			Log.Info(string.Format(format, arg));
		}

		// Debug
		public static void WriteDebug(string format, params object[] arg)
		{
			Log.Debug(string.Format(format, arg));
		}
		public static void WriteDebug(Exception ex)
		{
			Log.Debug(ex.Message ?? "");
		}
	}
}
