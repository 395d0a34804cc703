/*
 * Logs each outgoing gRPC client call with its method, target address and, in detailed mode,
 * headers and request body, and turns server failures into GrpcCallException. For unary and
 * client-streaming calls, TryLog opens a log scope before the call is sent. ResponseContinuation
 * then runs when the response task ends: it logs trailers and the result, sets the finish text and
 * disposes the scope. Server-streaming and duplex calls get one log line with no scope, and their
 * streams pass through unchanged. Header values whose key contains token, authorization or
 * authentication are masked before being written.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Grpc.Core;
using Grpc.Core.Interceptors;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Cyleno.Reporter.Shared;

namespace Cyleno.Reporter.GrpcShared
{
	public class GrpcClientLoggerInterceptor: Interceptor
	{
		/// <summary>
		/// Written into every log line, and passed to ConvertGrpcExMsg when a failed call has no
		/// parsable exception body.
		/// </summary>
		private readonly Uri _grpcAddress;
		/// <summary>
		/// Optional; it is added to the log info only when non-empty.
		/// </summary>
		private readonly string _sslTargetNameOverride;
		private readonly ILogger _log;

		public GrpcClientLoggerInterceptor( Uri grpcAddress, string sslTargetNameOverride, ILogger log )
		{
			_grpcAddress = grpcAddress;
			_sslTargetNameOverride = sslTargetNameOverride;
			_log = log;
		}

		#region Overrides of Interceptor
		/// <summary>
		/// An exception from the continuation is wrapped in a faulted task, so success and failure
		/// both go through ResponseContinuation; that disposes the scope and then returns the
		/// result or throws.
		/// </summary>
		public override TResponse BlockingUnaryCall<TRequest, TResponse>( TRequest request,
			ClientInterceptorContext<TRequest, TResponse> context,
			BlockingUnaryCallContinuation<TRequest, TResponse> continuation )
		{
			// TryLog runs before the continuation because it reads the HideOperationInLog marker
			// from the call headers through TryRemoveType.
			MsLoggerExtensions.MsLoggerScope logOp = TryLog( ref context, request );
			Task<TResponse> responseTask;
			try
			{
				responseTask = Task.FromResult( continuation.Invoke( request, context ) );
			}
			catch( Exception e )
			{
				responseTask = Task.FromException<TResponse>( e );
			}

			TResponse result = ResponseContinuation( responseTask, logOp );
			return result;
		}

		public override AsyncUnaryCall<TResponse> AsyncUnaryCall<TRequest, TResponse>( TRequest request,
			ClientInterceptorContext<TRequest, TResponse> context,
			AsyncUnaryCallContinuation<TRequest, TResponse> continuation )
		{
			MsLoggerExtensions.MsLoggerScope logOp = TryLog( ref context, request );
			AsyncUnaryCall<TResponse> resp = continuation.Invoke( request, context );
			// The response task is replaced by a continuation that runs ResponseContinuation as
			// the response completes, so the scope ends then and its exceptions fault the returned
			// task; headers, status, trailers and disposal are delegated to the original call.
			return new AsyncUnaryCall<TResponse>(
				resp.ResponseAsync.ContinueWith( t => ResponseContinuation( t, logOp, resp.GetTrailers ),
					TaskContinuationOptions.ExecuteSynchronously ), resp.ResponseHeadersAsync, () => resp.GetStatus(), () => resp.GetTrailers(),
				() => resp.Dispose() );
		}

		public override AsyncClientStreamingCall<TRequest, TResponse> AsyncClientStreamingCall<TRequest, TResponse>(
			ClientInterceptorContext<TRequest, TResponse> context,
			AsyncClientStreamingCallContinuation<TRequest, TResponse> continuation )
		{
			MsLoggerExtensions.MsLoggerScope logOp = TryLog( ref context );
			AsyncClientStreamingCall<TRequest, TResponse> resp = continuation.Invoke( context );
			return new AsyncClientStreamingCall<TRequest, TResponse>(
				resp.RequestStream,
				resp.ResponseAsync.ContinueWith( t => ResponseContinuation( t, logOp, resp.GetTrailers ),
					TaskContinuationOptions.ExecuteSynchronously ), resp.ResponseHeadersAsync, () => resp.GetStatus(),
				() => resp.GetTrailers(), () => resp.Dispose() );
		}

		public override AsyncServerStreamingCall<TResponse> AsyncServerStreamingCall<TRequest, TResponse>( TRequest request,
			ClientInterceptorContext<TRequest, TResponse> context,
			AsyncServerStreamingCallContinuation<TRequest, TResponse> continuation )
		{
			// With beginOperation false, TryLog writes a single line and returns null, so nothing
			// needs disposing here.
			TryLog( ref context, request, false );
			AsyncServerStreamingCall<TResponse> resp = continuation.Invoke( request, context );
			return new AsyncServerStreamingCall<TResponse>( resp.ResponseStream, resp.ResponseHeadersAsync, () => resp.GetStatus(),
				() => resp.GetTrailers(), () => resp.Dispose() );
		}

		public override AsyncDuplexStreamingCall<TRequest, TResponse> AsyncDuplexStreamingCall<TRequest, TResponse>(
			ClientInterceptorContext<TRequest, TResponse> context,
			AsyncDuplexStreamingCallContinuation<TRequest, TResponse> continuation )
		{
			TryLog( ref context, beginOperation: false );

			AsyncDuplexStreamingCall<TRequest, TResponse> resp = continuation.Invoke( context );
			return new AsyncDuplexStreamingCall<TRequest, TResponse>( resp.RequestStream, resp.ResponseStream,
				resp.ResponseHeadersAsync, () => resp.GetStatus(), () => resp.GetTrailers(), () => resp.Dispose() );
		}
		#endregion

		private MsLoggerExtensions.MsLoggerScope TryLog<TRequest, TResponse>( ref ClientInterceptorContext<TRequest, TResponse> context, TRequest request = null, bool beginOperation = true )
			where TRequest : class where TResponse : class
		{
			// This runs before the null-logger check, so the headers are inspected even when
			// nothing is logged.
			bool hideInLog = context.Options.Headers?.TryRemoveType<GrpcMetadata.HideOperationInLog>() ?? false;
			if( _log == null )
				return null;

			// Example: ServiceName "pkg.sub.ReportService" and method "Generate" give
			// "ReportService.Generate"; a service name with no dot has an empty extension and
			// gives ".Generate".
			string desc = ( context.Method.ServiceName.NotEmpty()
				? Path.GetExtension( context.Method.ServiceName ).TrimStart( '.' )
				: string.Empty ) + "." + context.Method.Name;

			string info = $" Target:\"{_grpcAddress}\"";
			if( _sslTargetNameOverride.NotEmpty() )
				info += $" SslTarget:\"{_sslTargetNameOverride}\"";

			if( _log.IsDetailed() && context.Options.Headers != null && !hideInLog )
				info += "\r\n" + FormatMetadataForLog( context.Options.Headers );

			if( _log.IsDetailed() && request != null && !hideInLog )
				info += "\r\n" + FormatObjectForLog( request, "Request:" );

			// Removes the trailing line break when the request or metadata formatting produced an
			// empty string.
			info = info.TrimEnd( '\r', '\n' );

			if( beginOperation && !hideInLog )
			{
				// Inside this branch hideInLog is false, so the scope is opened at Information.
				return _log.BeginScope( hideInLog ? LogLevel.Trace : LogLevel.Information, desc, "{GrpcMethodInfo}",
					info );
			}

			// Reached for hidden operations and for streaming calls. It logs at Trace when hidden
			// and returns null, so ResponseContinuation skips all result logging for that call.
			_log?.Log( hideInLog ? LogLevel.Trace : LogLevel.Information, "{GrpcMethod} {GrpcMethodInfo}", desc, info );
			return null;
		}

		/// <summary>
		/// using accepts a null scope. On every path, including a throw, the scope is disposed
		/// after the finish text is set.
		/// </summary>
		private TResponse ResponseContinuation<TResponse>( Task<TResponse> responseTask, MsLoggerExtensions.MsLoggerScope logOp, Func<Metadata> getTrailersFunc = null )
		{
			using( logOp )
			{
				if( logOp == null || _log == null )
					return responseTask.GetAwaiter().GetResult();

				string resultInfo = "";
				if( _log.IsDetailed() && getTrailersFunc != null && !responseTask.IsFaulted )
				{
					resultInfo += "\r\n" + FormatMetadataForLog( getTrailersFunc() );
				}

				// The result body is skipped for Trace scopes and for failed or canceled tasks.
				if( logOp.Severity != LogLevel.Trace && _log.IsDetailed() && !responseTask.IsFaulted && !responseTask.IsCanceled )
					resultInfo += "\r\n" + FormatObjectForLog( responseTask.Result, "Result:" );

				// Both resultInfo appends require a task that did not fault. A failed call
				// therefore always logs the trailers as JSON, and the caller receives a
				// GrpcCallException in place of the RpcException.
				var rpcEx = responseTask.Exception?.InnerException as RpcException;
				if( rpcEx != null )
				{
					GrpcCallException ex = GetExceptionFromMetadata( rpcEx );
					_log.LogError( ex,
						"Grpc request failed \r\n\t " +
						( resultInfo.NotEmpty() ? resultInfo : rpcEx.Trailers.ToJsonSafe( Formatting.Indented, true ) ) );
					logOp.SetFinishText( $"Failed: {ex.Message}" );
					throw ex;
				}

				// Failures other than RpcException are rethrown unchanged, with no error log.
				if( responseTask.Exception?.InnerException != null )
				{
					throw responseTask.Exception?.InnerException;
				}

				if( _log.IsDetailed() && resultInfo.NotEmpty() )
				{
					_log.LogInformation( resultInfo );
				}

				logOp.SetFinishText( "Ok" );
				return responseTask.GetAwaiter().GetResult();
			}
		}

		/// <summary>
		/// Looks up the "exception" and "x-custom-error-code" trailers by case-insensitive key. The
		/// code is read as hex, so "1A" gives 26.
		/// </summary>
		private GrpcCallException GetExceptionFromMetadata( RpcException ex )
		{
			string exceptionString = ex.Trailers.FirstOrDefault( e =>
				string.Equals( e.Key, "exception", StringComparison.OrdinalIgnoreCase ) )?.Value;
			string hresultStr = ex.Trailers.FirstOrDefault( e =>
				string.Equals( e.Key, "x-custom-error-code", StringComparison.OrdinalIgnoreCase ) )?.Value;
			int? hresult = hresultStr.NotEmpty() ? Convert.ToInt32( hresultStr, 16 ) : ( int? )null;
			try
			{
				// A missing body becomes "", which deserializes to null. A body that is not valid
				// JSON throws and is swallowed, so both cases fall through to ConvertGrpcExMsg.
				var serverEx = JsonConvert.DeserializeObject<GrpcCallException.GrpcCallExceptionModel>( exceptionString ?? "" );
				if( serverEx != null )
				{
					// use hresult from custom header, if it is not present in response body
					serverEx.HResult = serverEx.HResult ?? hresult;
					return new GrpcCallException( serverEx );
				}
			}
			catch( Exception )
			{
			}

			// also make custom error because there is no body or it is not valid json
			return GrpcServerInfo.ConvertGrpcExMsg( ex, null, _grpcAddress, customErrorCode: hresult );
		}

		/// <summary>
		/// Keys are matched by case-insensitive substring, so "x-access-token" shows as "***".
		/// Binary values are shown as Base64, and keys are right-aligned in 20 characters. No
		/// metadata gives an empty string.
		/// </summary>
		private static string FormatMetadataForLog( Metadata metadata, int tabsCount = 2 )
		{
			if( metadata == null )
				return string.Empty;
			var hiddenMetadata = metadata
								.Select( e => e.Key.IndexOf( "token", StringComparison.InvariantCultureIgnoreCase ) != -1 ||
											e.Key.IndexOf( "authorization", StringComparison.InvariantCultureIgnoreCase ) != -1 ||
											e.Key.IndexOf( "authentication", StringComparison.InvariantCultureIgnoreCase ) != -1
									? (e.Key, "***")
									: (e.Key, e.IsBinary ? Convert.ToBase64String( e.ValueBytes ) : e.Value) )
								.ToList();
			if( hiddenMetadata.Count == 0 )
				return string.Empty;

			StringBuilder builder = new StringBuilder();
			builder.Append( '\t', tabsCount ).AppendLine( "Metadata:" );
			foreach( var item in hiddenMetadata )
			{
				builder.Append( '\t', tabsCount ).AppendLine( $"{item.Key,20}: \"{item.Item2}\"" );
			}

			return builder.ToString().TrimEnd();
		}

		private static string FormatObjectForLog<T>( T data, string header, int tabsCount = 2 )
		{
			// Trim removes every leading and trailing brace, bracket and line break, not just one
			// pair. An empty object "{}" therefore ends up as whitespace and returns an empty
			// string.
			var json = data.ToJsonSafe( Formatting.Indented, true ).Trim( '{', '}', '[', ']', '\r', '\n' );
			var strTabs = new string( '\t', tabsCount );

			// Each JSON line is indented one tab deeper than the header. With tabsCount 2,
			// {"Id":1} becomes "\t\tRequest:" followed by a line starting with three tabs.
			var json2 = (strTabs + "\t" + json.Replace( "\r\n", "\r\n\t" + strTabs )).TrimEnd();
			if( string.IsNullOrWhiteSpace( json2 ) )
				return string.Empty;

			return strTabs + header + "\r\n" + json2;
		}
	}
}
