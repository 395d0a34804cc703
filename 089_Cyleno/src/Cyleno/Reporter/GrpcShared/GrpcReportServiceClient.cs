using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Grpc.Core.Interceptors;
using GrpcProto;
using Newtonsoft.Json;
using Serilog.Extensions.Logging;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.StructuredLogging;
using RestrictionType = Cyleno.Reporter.Shared.Enums.RestrictionType;

namespace Cyleno.Reporter.GrpcShared
{
	/// <summary>
	/// A client of the reporter's report service (088): its calls are signed with the JWT of the wrapper,
	/// renewed once when the service answers 401, and a service's failure comes back as GrpcCallException
	/// (GrpcClientLoggerInterceptor).
	/// </summary>
	public partial class GrpcReportServiceClient
	{
		private readonly ReportServiceProto.ReportServiceProtoClient _client;
		private readonly GrpcJwtWrapper _jwtWrapper;

		public GrpcReportServiceClient( ChannelBase channel, GrpcJwtWrapper jwtWrapper )
		{
			_jwtWrapper = jwtWrapper;
			var log = new SerilogLoggerFactory( LogProvider.GetLogger() ).CreateLogger( nameof(GrpcReportServiceClient) );
			// The interceptor added last runs first. The logger therefore wraps the token
			// interceptor, which adds the token on every call, including the repeat after renewal.
			_client = new ReportServiceProto.ReportServiceProtoClient( channel
				.Intercept( new GrpcClientTokenInterceptor( jwtWrapper.AddAccessToken ) )
				.Intercept( new GrpcClientLoggerInterceptor( new Uri( "https://" + channel.Target ), null, log ) ) );
		}

		public ReportServerSettingsDto GetReportServiceSettings()
		{
			var settings = Call( () => _client.GetReportServerSettings( new Empty() ) );
			return new ReportServerSettingsDto
			{
				ReporterMachineName = settings.ReporterMachineName,
				SsrsUri = settings.ReportServerUri,
				Username = settings.ReportServerUsername,
				Password = settings.ReportServerPassword,
				SsrsTimeoutSec = settings.ReportServerTimeoutSec,
				ReportServiceEnabled = settings.ReportServerEnabled,
				CheckSsrsDbConnection = settings.CheckSsrsDbConnection
			};
		}

		public RestrictionType GetReportRestrictionType( int reportId )
		{
			// A restriction value this client does not know becomes Unknown instead of throwing.
			switch( Call( () => _client.GetReportRestrictionType( new ReportRequest { ReportId = reportId } ) ).RestrictionType )
			{
				case GrpcProto.RestrictionType.Allowed:
					return RestrictionType.None;
				case GrpcProto.RestrictionType.ExceededLicenseObjectsLimit:
					return RestrictionType.ExceedsLicenseObjectsLimit;
				case GrpcProto.RestrictionType.NotPresentedInLicense:
					return RestrictionType.NotPresentedInLicense;
				case GrpcProto.RestrictionType.NotIncludedInLicense:
					return RestrictionType.NotIncludedInLicense;
				default:
					return RestrictionType.Unknown;
			}
		}

		public bool CheckReportViewPermission( int identity, ViewDataType type, string userSid )
		{
			return Call( () => _client.CheckReportViewPermission( new ReportWithUserSidRequest { Identity = identity, Type = type, UserSid = userSid ?? "" } ) ).IsAvailable;
		}

		/// <summary>
		/// The view data as the service streams it: the report (JSON) first, then its data tables and its
		/// sub reports, each a group of chunks in order.
		/// </summary>
		public async Task<ReportViewData> GetReportViewData( ViewDataRequest request, string remoteAddress )
		{
			var grpcRequest = new ReportViewDataRequest
			{
				Type = ToViewDataType( request.IdentityType ),
				Identity = request.Identity ?? "",
				UserSid = request.UserSid ?? "",
				ParametersKey = request.ParametersKey ?? "",
				SkipDataTables = request.SkipDataTable,
				IsSchedule = request.IsScheduling
			};
			if( request.Parameters != null )
				grpcRequest.Parameters.Add( request.Parameters.ToDictionary( p => p.Key, p => p.Value ?? "" ) );

			// The whole stream is read inside the retry. An Unauthenticated status renews the
			// token and reads the stream again from the start.
			var chunks = await CallAsync( async () =>
			{
				using( var call = _client.GetReportViewData( grpcRequest, new Metadata { new GrpcMetadata.RemoteAddressHeader( remoteAddress ?? "" ) } ) )
					return await call.ResponseStream.ToListAsync().ConfigureAwait( false );
			} ).ConfigureAwait( false );

			ReportViewData result = null;
			// GroupBy keeps the order in which each group first appears. Tables and sub reports
			// whose groups come before the report group are dropped by the null check. A later
			// report group replaces the result and loses the tables gathered so far. If there is
			// no report group, the method returns null.
			foreach( var group in chunks.GroupBy( c => c.ChunkGroupId ) )
			{
				// Chunks arriving with ChunkId 2, 0, 1 are joined as 0, 1, 2.
				byte[] content = group.OrderBy( c => c.ChunkId ).SelectMany( c => c.Content.ToByteArray() ).ToArray();
				var first = group.First();
				switch( first.ChunkType )
				{
					case ChunkedDataStream.Types.StreamChunkType.ReportData:
						result = ToViewData( content );
						break;
					case ChunkedDataStream.Types.StreamChunkType.ReportDataTable:
						// A repeated group name makes Dictionary.Add throw.
						result?.DataTables.Add( first.ChunkGroupName, content );
						break;
					case ChunkedDataStream.Types.StreamChunkType.SubReport:
						result?.SubReports.Add( first.ChunkGroupName, ToViewData( content ) );
						break;
				}
			}

			return result;
		}

		public SqlConnectionDto GetSqlConnectionInfo()
		{
			var info = Call( () => _client.GetSqlConnectionInfo( new Empty() ) );
			return new SqlConnectionDto
			{
				ConnectionString = info.ConnectionString,
				IntegratedSecurity = info.IntegratedSecurity,
				Username = info.Username,
				Password = info.Password
			};
		}

		public NetSecPolicyConfigDto GetNetSecPolicyConfigInfo()
		{
			var config = Call( () => _client.GetNetSecPolicyConfig( new Empty() ) );
			// Numbers are cast straight into the SslProtocols flags and the X509RevocationMode
			// values.
			return new NetSecPolicyConfigDto
			{
				UseSystemWebProxy = config.UseSystemWebProxy,
				SslProtocols = (SslProtocols)config.SslProtocols,
				IgnoreSslErrors = config.IgnoreSslErrors,
				IgnoreCylenoSslErrors = config.IgnoreCylenoSslErrors,
				SslRevocationMode = (X509RevocationMode)config.SslRevocationMode,
				CylenoSslRevocationMode = (X509RevocationMode)config.CylenoSslRevocationMode
			};
		}

		public List<TrustedThumbprintDto> GetTrustedThumbprints()
		{
			// This blocks until the stream is read. GetResult throws the call's own exception, not
			// an AggregateException.
			return CallAsync( async () =>
			{
				using( var call = _client.GetTrustedThumbprints( new Empty() ) )
					return ( await call.ResponseStream.ToListAsync().ConfigureAwait( false ) )
						.Select( t => new TrustedThumbprintDto { HostName = t.HostName, Port = t.Port, Thumbprint = t.Thumbprint.ToByteArray() } )
						.ToList();
			} ).GetAwaiter().GetResult();
		}

		private static ReportViewData ToViewData( byte[] json )
		{
			var data = JsonConvert.DeserializeObject<ReportViewData>( Encoding.UTF8.GetString( json ) );
			// Tables and sub reports are filled from later chunk groups, so any read from the JSON
			// are replaced with empty dictionaries.
			data.DataTables = new Dictionary<string, byte[]>();
			data.SubReports = new Dictionary<string, ReportViewData>();
			return data;
		}

		private static ViewDataType ToViewDataType( IdentityType type )
		{
			switch( type )
			{
				case IdentityType.Report:
					return ViewDataType.Report;
				case IdentityType.Template:
					return ViewDataType.Template;
				case IdentityType.DeploymentProject:
					return ViewDataType.DeploymentProject;
				case IdentityType.LicenseReport:
					return ViewDataType.LicenseReport;
				case IdentityType.Subreport:
					return ViewDataType.SubReport;
				// The service answers this type with the sub report as a drill-through.
				case IdentityType.Drillthrough:
					return ViewDataType.SubLicenseReport;
				default:
					// Any other type throws before a request is sent.
					throw new ArgumentOutOfRangeException( nameof(type), type, "Unknown view data type" );
			}
		}

		/// <summary>
		/// An expired access token (401) is renewed once with the refresh token, and the call repeated.
		/// </summary>
		private T Call<T>( Func<T> call )
		{
			try
			{
				// The call may run twice, so it must be safe to repeat.
				return call();
			}
			catch( GrpcCallException e ) when( e.HttpCode == 401 )
			{
				// The token is renewed only once. A second 401 reaches the caller.
				_jwtWrapper.RefreshAccessToken();
				return call();
			}
		}

		private async Task<T> CallAsync<T>( Func<Task<T>> call )
		{
			try
			{
				return await call().ConfigureAwait( false );
			}
			catch( RpcException e ) when( e.StatusCode == StatusCode.Unauthenticated )
			{
				_jwtWrapper.RefreshAccessToken();
				return await call().ConfigureAwait( false );
			}
		}
	}
}
