/*
 * Adapts a Serilog logger to gRPC's own logging interface and to IGrpcLoggerAdapter. Messages go
 * out under the "gRPC" source context, or "gRPC.TypeName" through ForType. Each message, and each
 * string format argument, first has native directory prefixes removed by one regex. InOperation
 * wraps a LogOperation so callers can set its finish text and dispose it.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Grpc.Core.Logging;
using Serilog;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;

namespace Cyleno.Reporter.GrpcShared
{
	public class GrpcLoggerAdapter: IGrpcLoggerAdapter, Grpc.Core.Logging.ILogger
	{
		private readonly Serilog.ILogger _logger;
		public bool DetailedLogging { get; }

		// System.Private.CoreLib.dll:\\Libraries\\System.Private.CoreLib\\src\\System\\Diagnostics\\Tracing\\StackTrackTracer.cs:18
		private readonly Regex _grpcClearRegex = new Regex( @"\p{L}:\\(\w+\\)+(?=\w+(\.\w+)+)" );

		public GrpcLoggerAdapter( Serilog.ILogger logger, bool detailedLogging )
		{
			_logger = logger.ForSourceContext( "gRPC" );
			DetailedLogging = detailedLogging;
		}

		public IGrpcLoggerOperation InOperation( string method, string caller, string msg = null, bool verb = false )
		{
			// verb true makes the operation log at Verbose; otherwise it logs at Information.
			return new GrpcLoggerOperation( _logger, method, caller, msg, verb );
		}

		public Grpc.Core.Logging.ILogger ForType<T>()
		{
			// The child keeps the same DetailedLogging flag.
			return new GrpcLoggerAdapter( _logger.ForSourceContext( $"gRPC.{typeof(T).Name}" ), DetailedLogging );
		}

		private class GrpcLoggerOperation: IGrpcLoggerOperation
		{
			private readonly LogOperation _logOperation;

			public GrpcLoggerOperation( Serilog.ILogger logger, string method, string caller, string msg = null, bool verb = false )
			{
				// A blank method name keeps the adapter's logger instead of adding a source
				// context.
				Serilog.ILogger scopedLogger = !String.IsNullOrWhiteSpace( method )
					? logger.ForSourceContext( method )
					: logger;
				_logOperation = scopedLogger.Operation( caller, msg, verb ? Serilog.Events.LogEventLevel.Verbose : Serilog.Events.LogEventLevel.Information );
			}

			public void Dispose()
			{
				_logOperation.Dispose();
			}

			public void SetFinishText( string finishText )
			{
				// The text is stored on the LogOperation, to be used when it finishes.
				_logOperation.FinishOperationText = finishText;
			}
		}

		#region ILogger

		public void Debug( string message )
		{
			_logger.Debug( ClearNativeText( message ) );
		}

		public void Debug( string format, params object[] formatArgs )
		{
			_logger.Debug( ClearNativeText( format ), ClearFormatArgsText( formatArgs ) );
		}

		public void Info( string message )
		{
			_logger.Info( ClearNativeText( message ) );
		}

		public void Info( string format, params object[] formatArgs )
		{
			_logger.Info( ClearNativeText( format ), ClearFormatArgsText( formatArgs ) );
		}

		public void Warning( string message )
		{
			_logger.Warn( ClearNativeText( message ) );
		}

		public void Warning( string format, params object[] formatArgs )
		{
			_logger.Warn( ClearNativeText( format ), ClearFormatArgsText( formatArgs ) );
		}

		public void Warning( Exception exception, string message )
		{
			_logger.Warn( exception, ClearNativeText( message ) );
		}

		public void Error( string message )
		{
			_logger.Error( ClearNativeText( message ) );
		}

		public void Error( string format, params object[] formatArgs )
		{
			_logger.Error( ClearNativeText( format ), ClearFormatArgsText( formatArgs ) );
		}

		public void Error( Exception exception, string message )
		{
			_logger.Error( exception, ClearNativeText( message ) );
		}

		private string ClearNativeText( string message )
		{
			return this._grpcClearRegex.Replace( message, "" );
		}

		private object[] ClearFormatArgsText( object[] formatArgs )
		{
			// Only string arguments are cleaned; all other arguments pass through unchanged.
			return formatArgs.Select( a => a is string str
					? _grpcClearRegex.Replace( str, "" )
					: a )
				.ToArray();
		}
		#endregion
	}
}
