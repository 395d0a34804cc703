namespace Cyleno.Reporter.GrpcShared
{
	/// <summary>
	/// The token pair a gRPC client signs its calls with. A holder that keeps them elsewhere (a web
	/// session) overrides the two properties.
	/// </summary>
	public class GrpcTokensHolder
	{
		public virtual string AccessToken { get; set; }

		public virtual string RefreshToken { get; set; }
	}
}
