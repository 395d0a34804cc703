/*
 * Holds certificate details as text and numbers: algorithm, issuer, subject, serial number,
 * thumbprint, version and the NotBefore to NotAfter validity window.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos
{
    public class CertificateInfo
    {
        public string Algorithm { get; set; }

        public string Issuer { get; set; }

        public DateTime NotAfter { get; set; }

        public DateTime NotBefore { get; set; }

        public string SerialNumber { get; set; }

        public string Subject { get; set; }

        public string Thumbprint { get; set; }

        public int Version { get; set; }
    }
}
