/*
 * Declares a certificate store. Saving returns a string, a lookup by thumbprint can require a
 * private key, and deletion returns a bool.
 */
using System.Security.Cryptography.X509Certificates;

namespace MelneRio.Agent.Interface.HostInterfaces
{
    public interface ICertificateStore
    {
        string SaveCertificate(X509Certificate2 cert);

        X509Certificate2 FindCertificate(string thumbprint, bool privateKeyMustExist);

        bool DeleteCertificate(string thumbpting);
    }
}
