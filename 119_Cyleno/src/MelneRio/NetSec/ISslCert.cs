/*
 * COM-visible description of a certificate for a host and port, with its thumbprint and raw
 * certificate bytes.
 */
namespace MelneRio.NetSec
{
    using System.Runtime.InteropServices;

    [Guid("411E5D41-8152-4654-970D-3BEF3E2D1B3E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface ISslCert
    {
        string Hostname { get; set; }
        int Port { get; set; }

        byte[] Thumbprint { get; set; }
        byte[] Certificate { get; set; }
    }
}
