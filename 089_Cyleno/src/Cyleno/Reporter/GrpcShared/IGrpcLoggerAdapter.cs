using System;

namespace Cyleno.Reporter.GrpcShared
{
	/// <summary>
	/// Logging used around gRPC work: a detailed-logging switch and named operations whose finish
	/// text is written when they are disposed.
	/// </summary>
	public interface IGrpcLoggerAdapter
	{
		bool DetailedLogging { get; }

		IGrpcLoggerOperation InOperation( string method, string caller, string msg = null, bool verb = false );
	}

	public interface IGrpcLoggerOperation: IDisposable
	{
		void SetFinishText( string finishText );
	}
}
