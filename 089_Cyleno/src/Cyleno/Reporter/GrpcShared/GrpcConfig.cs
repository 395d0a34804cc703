using System;
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Reporter.GrpcShared
{
	/// <summary>
	/// Where a client reaches the reporter's gRPC services and the certificate it presents there.
	/// </summary>
	public class GrpcConfig
	{
		public Uri WebApiAddress { get; set; }

		public X509Certificate2 GrpcClientCert { get; set; }
	}
}
