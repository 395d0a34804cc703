using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Reporter.GrpcShared
{
	/// <summary>
	/// Loads a gRPC client certificate (with its private key) from the personal store of the
	/// machine, or of the user where the platform has no machine store, as the reporter service keeps
	/// its communication certificate.
	/// </summary>
	public static class GrpcCertProvider
	{
		/// <summary>
		/// The valid certificate with a private key under the thumbprint, or null.
		/// </summary>
		public static X509Certificate2 TryLoadCert( string thumbprint )
		{
			if( string.IsNullOrWhiteSpace( thumbprint ) )
				return null;
			using var store = new X509Store( StoreName.My, Environment.OSVersion.Platform == PlatformID.Win32NT ? StoreLocation.LocalMachine : StoreLocation.CurrentUser );
			store.Open( OpenFlags.ReadOnly );
			return store.Certificates.Find( X509FindType.FindByThumbprint, thumbprint.Trim(), false )
				.Cast<X509Certificate2>()
				.Where( c => c.HasPrivateKey && c.NotAfter > DateTime.Now )
				.OrderByDescending( c => c.NotAfter )
				.FirstOrDefault();
		}
	}
}
