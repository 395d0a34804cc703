#if !NET48
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Security;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Grpc.Net.Client;
using GrpcProto;
using Cyleno.Reporter.Shared.Infos.Hosts;

namespace Cyleno.Reporter.GrpcShared
{
	/// <summary>
	/// The retriever's (106) side of the report service client: a channel of its own to the gRPC
	/// address that the configured web API address names, presenting the configured certificate,
	/// and the monitor's hosts and collection state.
	/// </summary>
	public partial class GrpcReportServiceClient
	{
		public GrpcReportServiceClient( GrpcConfig config, GrpcTokensHolder tokens )
			: this( CreateChannel( config ), tokens )
		{
		}

		private GrpcReportServiceClient( ChannelBase channel, GrpcTokensHolder tokens )
			: this( channel, new GrpcJwtWrapper( channel, tokens ) )
		{
		}

		/// <summary>
		/// The hosts the monitor knows for an infrastructure (4 backup servers, 6 Microsoft 365 backup
		/// servers).
		/// </summary>
		public List<HostInfo> GetHosts( int infrastructure )
		{
			return Call( () => _client.GetHosts( new HostsRequest { Infrastructure = infrastructure } ) ).Hosts
				.Select( h => new HostInfo { Name = h.Name, HostId = h.HostId, Type = (HostType)h.Type } )
				.ToList();
		}

		/// <summary>
		/// Tells the monitor that the reports' data changed; a service that could not pass it on
		/// answers with an error code, thrown here.
		/// </summary>
		public void SendReportsChanged()
		{
			var response = Call( () => _client.SendReportsChanged( new Empty() ) );
			if( response.ReturnCode != ReturnResultType.NoErrors )
				throw new GrpcCallException( $"Sending reports changed failed: {response.ReturnCode}" );
		}

		/// <summary>
		/// The monitor's collection state of the host for the reporter: 0 while it is collecting.
		/// </summary>
		public int? IsHostCollectedByMonitor( long hostId )
		{
			return Call( () => _client.IsHostCollectedByMonitor( new IsHostCollectedByMonitorRequest { HostId = hostId } ) ).Status;
		}

		/// <summary>
		/// The web API's about route answers the gRPC port and the certificate the gRPC service
		/// presents: a server certificate the system does not trust is accepted when it is that one.
		/// </summary>
		private static ChannelBase CreateChannel( GrpcConfig config )
		{
			var info = GrpcServerInfo.GetInfoAsync( config.WebApiAddress ).GetAwaiter().GetResult();
			var handler = new SocketsHttpHandler();
			if( config.GrpcClientCert != null )
				handler.SslOptions.ClientCertificates = new System.Security.Cryptography.X509Certificates.X509CertificateCollection { config.GrpcClientCert };
			handler.SslOptions.RemoteCertificateValidationCallback = ( _, cert, _, errors ) =>
				errors == SslPolicyErrors.None
				|| cert != null && cert.GetCertHashString() == info.GrpcServerCert.GetCertHashString();
			return GrpcChannel.ForAddress( info.GrpcAddress, new GrpcChannelOptions { HttpHandler = handler } );
		}
	}
}
#endif
