using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Reporter.Shared.Dtos
{
    /// <summary>
    /// The Cyleno-prefixed flags and revocation mode are separate from the general SSL settings,
    /// so each pair can be set on its own.
    /// </summary>
    public class NetSecPolicyConfigDto
    {
        public bool UseSystemWebProxy { get; set; }

        public SslProtocols SslProtocols { get; set; }

        public bool IgnoreSslErrors { get; set; }

        public bool IgnoreCylenoSslErrors { get; set; }

        public X509RevocationMode SslRevocationMode { get; set; }

        public X509RevocationMode CylenoSslRevocationMode { get; set; }
    }
}
