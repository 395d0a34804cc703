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
		private readonly GrpcTokensHolder _tokens;

		public GrpcJwtWrapper( ChannelBase channel, GrpcTokensHolder tokens )
		{
			_tokenClient = new GrpcTokenProviderProto.GrpcTokenProviderProtoClient( channel );
			_tokens = tokens;
		}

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
			if( string.IsNullOrEmpty( _tokens.RefreshToken ) )
				throw new BadRefreshTokenException();
			try
			{
				Update( _tokens.RefreshToken, false );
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
			if( string.IsNullOrEmpty( _tokens.AccessToken ) )
				return options;
			var headers = new Metadata();
			if( options.Headers != null )
				foreach( Metadata.Entry entry in options.Headers )
					headers.Add( entry );
			headers.Add( "Authorization", "Bearer " + _tokens.AccessToken );
			return options.WithHeaders( headers );
		}

		private GrpcRefreshedTokenResponse Update( string refreshToken, bool isShared )
		{
			var response = _tokenClient.RefreshToken( new GrpcRefreshTokenRequest { RefreshToken = refreshToken, IsSharedToken = isShared } );
			_tokens.AccessToken = response.AccessToken;
			_tokens.RefreshToken = response.RefreshToken;
			return response;
		}
	}
}
