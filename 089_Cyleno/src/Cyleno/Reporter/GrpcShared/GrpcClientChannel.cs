namespace Cyleno.Reporter.GrpcShared
{
	/// <summary>
	/// A client's connection to a Cyleno ONE gRPC endpoint, described by the server information
	/// it was opened with.
	/// </summary>
	public class GrpcClientChannel
	{
		public GrpcClientChannel( GrpcServerInfo serverInfo )
		{
			ServerInfo = serverInfo;
		}

		public GrpcServerInfo ServerInfo { get; }
	}
}
