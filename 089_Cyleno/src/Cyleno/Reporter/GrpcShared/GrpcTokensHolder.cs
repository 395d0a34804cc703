namespace Cyleno.Reporter.GrpcShared
{
	/// <summary>
	/// The token pair a gRPC client of the reporter signs its calls with: the access token, and the
	/// refresh token it is renewed with.
	/// </summary>
	public class GrpcTokensHolder
	{
		public virtual string AccessToken { get; set; }

		public virtual string RefreshToken { get; set; }
	}
}
