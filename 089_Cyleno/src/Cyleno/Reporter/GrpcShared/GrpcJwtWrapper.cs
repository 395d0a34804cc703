using Grpc.Core;
using GrpcProto;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.GrpcShared
{
	/// <summary>
	/// Signs a client's calls with the access token of its token holder and renews the pair with the
	/// refresh token through the reporter's token service (GrpcTokenProviderProto).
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
		/// Exchanges the refresh token for a new pair; a missing or refused one ends the session.
		/// </summary>
		public void RefreshAccessToken()
		{
			if( string.IsNullOrEmpty( Tokens.RefreshToken ) )
				throw new BadRefreshTokenException();
			try
			{
				var response = _tokenClient.RefreshToken( new GrpcRefreshTokenRequest { RefreshToken = Tokens.RefreshToken } );
				Tokens.AccessToken = response.AccessToken;
				Tokens.RefreshToken = response.RefreshToken;
			}
			catch( RpcException ex )
			{
				throw new BadRefreshTokenException( ex.Status.Detail, innerException: ex );
			}
		}

		/// <summary>
		/// The call options with "Authorization: Bearer" and the access token added; without an
		/// access token the call goes out as it is (the client certificate then identifies it).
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
	}
}
