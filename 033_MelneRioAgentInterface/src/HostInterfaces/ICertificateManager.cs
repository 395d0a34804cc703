/*
 * Declares host certificate handling: creating a certificate from a password, getting or finding
 * one by thumbprint, installing, importing from exportable data, saving, deleting, and reading an
 * agent instance id out of a certificate. Creation, lookup and getting come in both sync and async
 * forms.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.HostInterfaces
{
    public interface ICertificateManager
    {
        Task<X509Certificate2> CreateCertificateAsync(string password, CancellationToken cancellationToken);

        X509Certificate2 CreateCertificate(string password);

        X509Certificate2 GetCertificate();

        Task<X509Certificate2> GetCertificateAsync(CancellationToken cancellationToken);

        /// <summary>
        /// This overload takes no thumbprint, unlike the one that follows it.
        /// </summary>
        Task<X509Certificate2> FindCertificateAsync(CancellationToken cancellationToken);

        Task<X509Certificate2> FindCertificateAsync(string thumbprint, CancellationToken cancellationToken);

        X509Certificate2 FindCertificate(string thumbprint);

        Task InstallCertificateAsync(X509Certificate2 certificate, CancellationToken cancellationToken);

        X509Certificate2 ImportCertificate(ExportableCertificate certificateData);

        string GetCertificateThumbprint();

        void SaveCertificate(X509Certificate2 certificate);

        void DeleteCertificate(string thumbprint);

        /// <summary>
        /// With NotNullWhen(true), instanceId is non-null whenever this returns true, so callers
        /// check the result before using the id.
        /// </summary>
        bool TryGetInstanceIdFromCertificate(X509Certificate2 certificate,
            [NotNullWhen(true)] out AgentInstanceId? instanceId);
    }
}
