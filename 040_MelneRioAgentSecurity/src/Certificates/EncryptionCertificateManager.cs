/*
 * Plugs encryption certificate creation into the CertificateManager base: new certificates come
 * from an EncryptionCertificateGenerator with default settings, generated synchronously and
 * wrapped in a completed task. Asking this manager for a stored thumbprint throws
 * NotSupportedException.
 */
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Threading;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.Certificates.Generators;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Security.Certificates;

internal class EncryptionCertificateManager : CertificateManager
{
    private readonly EncryptionCertificateGenerator _certificateGenerator;

    public EncryptionCertificateManager(ICertificateStore store, ILoggerFactory loggerFactory) : base(store, loggerFactory)
    {
        _certificateGenerator = new EncryptionCertificateGenerator(EncryptionCertificateGeneratorSettings.Default);
    }

    protected override Task<X509Certificate2> DoCreateCertificateAsync(string password, CancellationToken cancellationToken)
    {
        return Task.FromResult(_certificateGenerator.GenerateCertificate(password));
    }

    protected override string DoGetCertificateThumbprint()
    {
        throw new System.NotSupportedException();
    }
}
