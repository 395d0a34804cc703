using System;
using Grpc.Core;
using Grpc.Core.Interceptors;
using GrpcProto;
using Serilog.Extensions.Logging;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.GrpcShared
{
	/// <summary>
	/// A client of the reporter's report service (088): its calls are signed with the access token of
	/// the JWT wrapper, renewed once when the service answers 401, and a service's failure comes back
	/// as GrpcCallException (GrpcClientLoggerInterceptor).
	/// </summary>
	public partial class GrpcReportServiceClient
	{
		private readonly ReportServiceProto.ReportServiceProtoClient _client;
		private readonly GrpcJwtWrapper _jwtWrapper;

		public GrpcReportServiceClient( ChannelBase channel, GrpcJwtWrapper jwtWrapper )
		{
			_jwtWrapper = jwtWrapper;
			var log = new SerilogLoggerFactory( LogProvider.GetLogger() ).CreateLogger( nameof(GrpcReportServiceClient) );
			_client = new ReportServiceProto.ReportServiceProtoClient( channel
				.Intercept( new GrpcClientTokenInterceptor( jwtWrapper.AddAccessToken ) )
				.Intercept( new GrpcClientLoggerInterceptor( new Uri( "https://" + channel.Target ), null, log ) ) );
		}

		/// <summary>
		/// An expired access token (401) is renewed once with the refresh token, and the call repeated.
		/// </summary>
		private T Call<T>( Func<T> call )
		{
			try
			{
				return call();
			}
			catch( GrpcCallException e ) when( e.HttpCode == 401 )
			{
				_jwtWrapper.RefreshAccessToken();
				return call();
			}
		}
	}
}
