/*
 * Data holder for a rejected certificate, filled by NetSecPolicy with the normalized host, the
 * port, the thumbprint bytes and the DER-encoded certificate.
 */
using System.Runtime.InteropServices;

namespace MelneRio.NetSec
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6D92EFF6-3854-4B2A-8364-EEBCA663AC4F")]
    [ComVisible(true)]
    public class SslCert : ISslCert
    {
        public string Hostname { get; set; }
        public int Port { get; set; }
        public byte[] Thumbprint { get; set; }
        public byte[] Certificate { get; set; }
    }
}
