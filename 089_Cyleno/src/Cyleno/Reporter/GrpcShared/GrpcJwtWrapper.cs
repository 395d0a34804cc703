using Grpc.Core;
using GrpcProto;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.GrpcShared
{
	/// <summary>
	/// Gets and renews the JWT pair of a gRPC client from the reporter's token service and signs the
	/// client's calls with the access token ("Authorization: Bearer ...").
	/// </summary>
	public class GrpcJwtWrapper
	{
		private readonly GrpcTokenProviderProto.GrpcTokenProviderProtoClient _tokenClient;

		public GrpcJwtWrapper( ChannelBase channel, GrpcTokensHolder tokens )
		{
			_tokenClient = new GrpcTokenProviderProto.GrpcTokenProviderProtoClient( channel );
			Tokens = tokens;
		}

		public GrpcTokensHolder Tokens { get; }

		/// <summary>
		/// Exchanges a link's secret (a refresh token) for a token pair and keeps it. The secret of a
		/// link's query string is a shared token. A failed exchange is the service's RpcException.
		/// </summary>
		public GrpcRefreshedTokenResponse UpdateTokenFromSecret( string secret, bool isSecretEncrypted )
		{
			return Update( secret, isSecretEncrypted );
		}

		/// <summary>
		/// Renews the pair with the refresh token kept; a refused or missing one means the session is over.
		/// </summary>
		public void RefreshAccessToken()
		{
			if( string.IsNullOrEmpty( Tokens.RefreshToken ) )
				throw new BadRefreshTokenException();
			try
			{
				Update( Tokens.RefreshToken, false );
			}
			catch( RpcException ex )
			{
				throw new BadRefreshTokenException( ex.Status.Detail, innerException: ex );
			}
		}

		/// <summary>
		/// The call options with the access token added, for GrpcClientTokenInterceptor.
		/// </summary>
		public CallOptions AddAccessToken( CallOptions options )
		{
			if( string.IsNullOrEmpty( Tokens.AccessToken ) )
				return options;
			var headers = new Metadata();
			if( options.Headers != null )
				foreach( Metadata.Entry entry in options.Headers )
					headers.Add( entry );
			headers.Add( "Authorization", "Bearer " + Tokens.AccessToken );
			return options.WithHeaders( headers );
		}

		private GrpcRefreshedTokenResponse Update( string refreshToken, bool isShared )
		{
			var response = _tokenClient.RefreshToken( new GrpcRefreshTokenRequest { RefreshToken = refreshToken, IsSharedToken = isShared } );
			Tokens.AccessToken = response.AccessToken;
			Tokens.RefreshToken = response.RefreshToken;
			return response;
		}
	}
}
