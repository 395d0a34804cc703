namespace GrpcReporterProto
{
	/// <summary>
	/// Flags of a login request (GrpcLoginRequest.Flags), which the service gives the ticket as its token
	/// options (AccessTokenFlags). No file declares their numbers: they take the next free bit.
	/// </summary>
	public static class GrpcLoginFlags
	{
		public const int DeferReset = 1 << 27;
	}
}
