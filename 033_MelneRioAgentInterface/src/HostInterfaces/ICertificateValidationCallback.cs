/*
 * Declares a callback whose parameters and bool result match the .NET
 * RemoteCertificateValidationCallback delegate.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface ICertificateValidationCallback
{
    bool CertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors);
}
