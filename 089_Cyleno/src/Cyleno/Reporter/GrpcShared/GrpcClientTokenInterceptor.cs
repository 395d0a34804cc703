/*
 * Rewrites the CallOptions of every outgoing call, whatever its kind, through a caller-supplied
 * function before the call continues; this is how tokens or other headers can be attached to each
 * request.
 */
using System;
using Grpc.Core;
using Grpc.Core.Interceptors;

namespace Cyleno.Reporter.GrpcShared
{
	public class GrpcClientTokenInterceptor: Interceptor
	{
		/// <summary>
		/// When this is null, contexts pass through unchanged.
		/// </summary>
		private readonly Func<CallOptions, CallOptions> _optionsModificatorFunc;

		public GrpcClientTokenInterceptor( Func<CallOptions, CallOptions> optionsModificatorFunc )
		{
			_optionsModificatorFunc = optionsModificatorFunc;
		}

		#region Overrides of Interceptor
		public override TResponse BlockingUnaryCall<TRequest, TResponse>( TRequest request,
			ClientInterceptorContext<TRequest, TResponse> context,
			BlockingUnaryCallContinuation<TRequest, TResponse> continuation )
		{
			AddCallerMetadata( ref context );
			return continuation( request, context );
		}

		public override AsyncUnaryCall<TResponse> AsyncUnaryCall<TRequest, TResponse>( TRequest request,
			ClientInterceptorContext<TRequest, TResponse> context,
			AsyncUnaryCallContinuation<TRequest, TResponse> continuation )
		{
			AddCallerMetadata( ref context );
			return continuation( request, context );
		}

		public override AsyncClientStreamingCall<TRequest, TResponse> AsyncClientStreamingCall<TRequest, TResponse>(
			ClientInterceptorContext<TRequest, TResponse> context,
			AsyncClientStreamingCallContinuation<TRequest, TResponse> continuation )
		{
			AddCallerMetadata( ref context );
			return continuation( context );
		}

		public override AsyncServerStreamingCall<TResponse> AsyncServerStreamingCall<TRequest, TResponse>( TRequest request,
			ClientInterceptorContext<TRequest, TResponse> context,
			AsyncServerStreamingCallContinuation<TRequest, TResponse> continuation )
		{
			AddCallerMetadata( ref context );
			return continuation( request, context );
		}

		public override AsyncDuplexStreamingCall<TRequest, TResponse> AsyncDuplexStreamingCall<TRequest, TResponse>(
			ClientInterceptorContext<TRequest, TResponse> context,
			AsyncDuplexStreamingCallContinuation<TRequest, TResponse> continuation )
		{
			AddCallerMetadata( ref context );
			return continuation( context );
		}
		#endregion

		/// <summary>
		/// ClientInterceptorContext is a struct, so the ref parameter lets the caller's local be
		/// replaced by a copy that keeps the method and host but carries the new options.
		/// </summary>
		private void AddCallerMetadata<TRequest, TResponse>( ref ClientInterceptorContext<TRequest, TResponse> context )
			where TRequest : class where TResponse : class
		{
			if( _optionsModificatorFunc == null )
				return;
			context = new ClientInterceptorContext<TRequest, TResponse>( context.Method, context.Host,
				_optionsModificatorFunc( context.Options ) );
		}
	}

}
