/*
 * Pairs a host name and port with a certificate thumbprint stored as raw bytes.
 */
namespace Cyleno.Reporter.Shared.Dtos
{
    public class TrustedThumbprintDto
    {
        public string HostName { get; set; }

        public int Port { get; set; }

        public byte[] Thumbprint { get; set; }
    }
}
