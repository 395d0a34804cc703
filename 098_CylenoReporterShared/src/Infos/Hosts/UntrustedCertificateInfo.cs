/*
 * Pairs raw certificate data, meaning host, port and the certificate and thumbprint bytes, with a
 * CertificateInfo for display, one pair per untrusted certificate in a TestHostResult.
 */
using MelneRio.Converters;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class UntrustedCertificateDetailedInfo
    {
        public UntrustedCertificateInfo RawInfo { get; set; }
        public CertificateInfo DisplayInfo { get; set; }
    }

    public class UntrustedCertificateInfo
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public byte[] Certificate { get; set; }
        public byte[] Thumbprint { get; set; }
    }
}
