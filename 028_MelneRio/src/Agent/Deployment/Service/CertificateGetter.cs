/*
 * Turns a WinTrust signer pointer into a managed certificate. The native helper returns a
 * provider-certificate record, which is copied into a managed struct and wrapped as an
 * X509Certificate2.
 */
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace MelneRio.Agent.Deployment.Service
{
    public static class CertificateGetter
    {
        [DllImport("wintrust.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern System.IntPtr WTHelperGetProvCertFromChain(System.IntPtr pSgnr, int idxCert);
        
        internal static X509Certificate2 GetCertificate(System.IntPtr ptrProvSigner, int idxSigner)
        {
            var ptrProvCert =
                WTHelperGetProvCertFromChain(ptrProvSigner, idxSigner);

            var provCert =
                (FileSignatureTool.CRYPT_PROVIDER_CERT)Marshal.PtrToStructure(ptrProvCert,
                    typeof(FileSignatureTool.CRYPT_PROVIDER_CERT));

            // A zero cbStruct is treated as no record and gives null. Otherwise pCert is the
            // native certificate context that gets wrapped.
            return provCert.cbStruct > 0 ? new X509Certificate2(provCert.pCert) : null;
        }
    }
}
