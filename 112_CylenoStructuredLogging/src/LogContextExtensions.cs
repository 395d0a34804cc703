/*
 * Starts a LogOperation at Information level unless another level is given; the first overload
 * names the operation after the calling member, the second takes an explicit name.
 */
using System.Runtime.CompilerServices;
using Serilog;
using Serilog.Events;
using Cyleno.StructuredLogging.Context;

namespace Cyleno.StructuredLogging
{
	/// <summary>Log context extensions</summary>
	public static class LogContextExtensions
	{
		/// <inheritdoc cref="LogOperation" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static LogOperation Operation(this ILogger logger, string msg = null, LogEventLevel? level = null, [CallerMemberName] string operation = null)
		{
			// NoInlining keeps this method as its own frame on the call stack, and 2 is passed
			// unchanged to LogOperation.
			return new LogOperation(logger, operation, 2, level ?? LogEventLevel.Information, msg);
		}
		
		/// <inheritdoc cref="LogOperation" />
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static LogOperation Operation(this ILogger logger, string name, string msg, LogEventLevel? level = null)
		{
			return new LogOperation(logger, name, 2, level ?? LogEventLevel.Information, msg);
		}
	}
}
