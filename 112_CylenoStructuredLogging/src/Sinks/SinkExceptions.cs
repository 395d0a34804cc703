/*
 * Keeps one exception per log id, shared across threads. A thread first sets its own log id, then
 * assigning CurrentThreadLogException stores the exception under that id, and GetLogException can
 * read it back later from any thread.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Cyleno.StructuredLogging.Sinks
{
	internal static class SinkExceptions
	{
		/// <summary>
		/// Ids match case-insensitively, so "A1" and "a1" share one slot, and a later assignment
		/// replaces the earlier exception.
		/// </summary>
		private static readonly ConcurrentDictionary<string, Exception> LogsExceptions = new ConcurrentDictionary<string, Exception>(StringComparer.OrdinalIgnoreCase);
		private static readonly ThreadLocal<string> CurrentThreadLogIdValue = new ThreadLocal<string>();

		public static string CurrentThreadLogId
		{
			get => CurrentThreadLogIdValue.Value;
			set => CurrentThreadLogIdValue.Value = value;
		}

		public static Exception CurrentThreadLogException
		{
			set => LogsExceptions[CurrentThreadLogId ?? string.Empty] = value;
		}

		public static Exception GetLogException(string logId)
		{
			if (string.IsNullOrEmpty(logId) || !LogsExceptions.TryGetValue(logId, out var exception))
				return null;
			return exception;
		}
	}
}
