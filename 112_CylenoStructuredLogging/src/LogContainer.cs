/*
 * Pairs a Serilog logger with a numeric Id, an optional LogId and its creation time; derived
 * containers share their parent's Id and LogId.
 */
using System;
using System.Threading;
using Serilog;
using Serilog.Core;

namespace Cyleno.StructuredLogging
{
	public class LogContainer
	{
		/// <summary>
		/// Shared by all instances; Interlocked.Increment gives each container built by the first
		/// two constructors a distinct Id, starting at 1.
		/// </summary>
		private static int _curIdMax = 0;

		public readonly ILogger Inst;
		public readonly int Id;
		public readonly bool EmptyLogger;
		public readonly string? LogId;

		public readonly DateTimeOffset InitTime = DateTimeOffset.Now;

		public LogContainer()
		{
			Id = Interlocked.Increment(ref _curIdMax);
			Inst = Logger.None;
			EmptyLogger = true;
		}

		public LogContainer(ILogger inst, string logId)
		{
			Id = Interlocked.Increment(ref _curIdMax);
			Inst = inst;
			LogId = logId;
		}

		/// <summary>
		/// Takes no new Id and leaves EmptyLogger false, even when the parent is empty.
		/// </summary>
		public LogContainer(LogContainer parent, Func<ILogger, ILogger> logExtender)
		{
			Inst = logExtender.Invoke(parent.Inst) ?? throw new ArgumentNullException(nameof(ILogger));
			Id = parent.Id;
			LogId = parent.LogId;
		}
	}
}
