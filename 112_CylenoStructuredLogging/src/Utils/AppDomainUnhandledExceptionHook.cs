/*
 * Logs unhandled exceptions of the application domain to a logger given by SetHook. The static
 * constructor subscribes the handler the first time the class is used, so SetHook both starts the
 * hook and picks the logger. Until a logger is set, the handler logs nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using Serilog;

namespace Cyleno.StructuredLogging.Utils
{
	public static class AppDomainUnhandledExceptionHook
	{
		private static ILogger _logger;

		static AppDomainUnhandledExceptionHook()
		{
			AppDomain.CurrentDomain.UnhandledException += FailsafeHandler;
		}

		public static void SetHook(ILogger logger)
		{
			_logger = logger;
		}

		[HandleProcessCorruptedStateExceptions]
		[SecurityCritical]
		private static void FailsafeHandler(object sender, UnhandledExceptionEventArgs args)
		{
			try
			{
				string exceptionObjectTypeName = args.ExceptionObject.GetType().Name;

				// A ThreadAbortException that does not end the process is ignored.
				if (!args.IsTerminating && exceptionObjectTypeName == "ThreadAbortException") return;

				// The thrown object may not be an Exception; the cast then yields null, but its
				// type name still goes into the message.
				var exception = args.ExceptionObject as Exception;
				_logger?.Error(exception, $"\r\n\t\t---------------------------------\r\n\t\tUnhandledException, object: {exceptionObjectTypeName}\r\n\t\t---------------------------------");
			}
			catch
			{
				// Must discard exceptions that occurs in while processing an unhandled exception.
			}
		}
	}
}
