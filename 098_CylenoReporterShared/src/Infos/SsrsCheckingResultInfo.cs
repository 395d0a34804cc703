/*
 * Carries the outcome of a check as a result code, a message, an update key, an untrusted
 * thumbprint and certificate details.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos
{
    public class SsrsCheckingResultInfo
    {
        public SsrsCheckingResult Result { get; set; }
        public string Message { get; set; }
        public string UpdateKey { get; set; }
        public string UntrustedThumbprint { get; set; }
        public CertificateInfo Certificate { get; set; }
    }
}
