/*
 * Brackets a block of work in the log with an opening line "-->name ..." when the scope is created
 * and a closing line "<--name (in elapsed) ..." when it is disposed. Both lines use the scope's
 * level, which is Information unless one is given. SetFinishText sets the closing template and
 * values and can change that level before Dispose. A null logger yields a null scope, and a using
 * statement over null does nothing.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace Cyleno.Reporter.Shared;

/// <summary>
/// Marker attribute with no members, placed on message-template parameters.
/// </summary>
[AttributeUsage(AttributeTargets.Parameter)]
public sealed class StructuredMessageTemplateAttribute : Attribute { }

public static class MsLoggerExtensions
{
	public static bool IsDetailed(this ILogger log)
	{
		// True only when a logger is present and Trace is enabled.
		return log?.IsEnabled(LogLevel.Trace) == true;
	}

	public static MsLoggerScope BeginScope(this ILogger log,
		LogLevel severity,
		string scopeName,
		[StructuredMessageTemplate]
		string messageFormat = null,
		params object[] args)
	{
		return log == null ? null : new MsLoggerScope(log, severity, scopeName, messageFormat, args);
	}

	public static MsLoggerScope BeginScope(this ILogger log,
		string scopeName,
		[StructuredMessageTemplate]
		string messageFormat = null,
		params object[] args)
	{
		return log == null ? null : new MsLoggerScope(log, null, scopeName, messageFormat, args);
	}

	public class MsLoggerScope : IMsLoggerScope
	{
		private readonly ILogger _log;

		private LogLevel _severity;
		public LogLevel Severity => _severity;

		private readonly string _name;
		private string _template;
		private object[] _values;
		/// <summary>
		/// Timing starts when the field is set, just before the opening line is logged.
		/// </summary>
		private readonly Stopwatch _stopwatch = Stopwatch.StartNew();

		public MsLoggerScope(
			ILogger log,
			LogLevel? severity,
			string name,
			string template,
			object[] values)
		{
			_log = log;
			_severity = severity ?? LogLevel.Information;
			_name = name;

			// write a mark in the log 
			_log.Log(_severity, $"-->{name} {template}", values ?? Array.Empty<object>());
		}

		public void Dispose()
		{
			// Elapsed time goes first so it fills {OperationElapsed:g}, for example 0:00:01.5 for
			// 1.5 seconds; the finish values then fill the placeholders of the finish template.
			var args = new object[] { _stopwatch.Elapsed }.Concat(_values ?? Array.Empty<object>()).ToArray();
			_log.Log(_severity, $"<--{_name} (in {{OperationElapsed:g}}) {_template}", args);
		}

		public void SetFinishText(string template, params object[] values)
		{
			_template = template;
			_values = values;
		}

		public void SetFinishText(LogLevel? severity, [StructuredMessageTemplate] string template, params object[] values)
		{
			_template = template;
			_values = values;
			// A null level keeps the current level for the closing line.
			_severity = severity ?? _severity;
		}
	}

	public interface IMsLoggerScope : IDisposable
	{
		void SetFinishText(string template, params object[] values);
		void SetFinishText(LogLevel? severity, string template, params object[] values);
	}
}
