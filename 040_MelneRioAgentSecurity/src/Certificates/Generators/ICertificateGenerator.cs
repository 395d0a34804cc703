/*
 * Common contract: produce an X509 certificate protected by the supplied password.
 */
namespace MelneRio.Agent.Security.Certificates.Generators;

using System.Security.Cryptography.X509Certificates;

public interface ICertificateGenerator
{
    X509Certificate2 GenerateCertificate(string password);
}
