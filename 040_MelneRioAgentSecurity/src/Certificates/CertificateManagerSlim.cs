/*
 * Serves one existing certificate, chosen by the thumbprint given to the constructor, and refuses
 * to create, install, import, save or delete certificates by throwing NotSupportedException. Every
 * read goes through LoadCertificate, which searches the local machine store, then the current user
 * store, and requires a private key. The Get methods let a load failure escape as an exception,
 * while the parameterless FindCertificateAsync turns it into null. The synchronous wrappers block
 * on their async counterparts.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Certificates.Storage;
using MelneRio.Agent.Security.Models;
using Cyleno.Backup.Certificates;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Security.Certificates;

public class CertificateManagerSlim : ICertificateManager
{
    private readonly string _certificateThumbprint;
    private readonly ILogger _logger;


    public CertificateManagerSlim(string certificateThumbprint, ILogger logger)
    {
        _logger = logger;
        _certificateThumbprint = certificateThumbprint;
    }

    public Task<X509Certificate2> CreateCertificateAsync(string password, CancellationToken cancellationToken)
    {
        throw new NotSupportedException();
    }

    public X509Certificate2 CreateCertificate(string password)
    {
        // CreateCertificateAsync is not an async method and throws directly, so this call throws
        // NotSupportedException before any task exists to wait on.
        return CreateCertificateAsync(password, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
    }

    public X509Certificate2 GetCertificate()
    {
        return LoadCertificate(_certificateThumbprint);
    }

    public Task<X509Certificate2> GetCertificateAsync(CancellationToken cancellationToken)
    {
       // The load runs synchronously here, so a missing certificate or private key throws from
       // this call itself rather than faulting the returned task.
       return Task.FromResult(LoadCertificate(_certificateThumbprint));
    }

    public async Task<X509Certificate2> FindCertificateAsync(CancellationToken cancellationToken)
    {
        // Because this method is async, any load failure is caught here and the caller gets a
        // completed task with a null result instead of an exception.
        try
        {
            var cert = LoadCertificate(_certificateThumbprint);
            return cert;
        }
        catch
        {
            return null;
        }
    }

    public Task<X509Certificate2> FindCertificateAsync(string thumbprint, CancellationToken cancellationToken)
    {
        // Only the configured thumbprint is served, compared ignoring case, so "AB12" matches
        // "ab12"; any other thumbprint throws NotSupportedException synchronously.
        if(_certificateThumbprint.Equals(thumbprint, StringComparison.OrdinalIgnoreCase))
        {
            return FindCertificateAsync(cancellationToken); 
        }
        throw new NotSupportedException();
    }

    public X509Certificate2 FindCertificate(string thumbprint)
    {
        // For the configured thumbprint a failed load yields null; any other thumbprint throws
        // NotSupportedException.
        return FindCertificateAsync(thumbprint, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
    }

    public Task InstallCertificateAsync(X509Certificate2 certificate, CancellationToken cancellationToken)
    {
        throw new NotSupportedException();
    }

    public X509Certificate2 ImportCertificate(ExportableCertificate certificateData)
    {
        throw new NotSupportedException();
    }

    public string GetCertificateThumbprint()
    {
        return _certificateThumbprint;
    }

#pragma warning disable CA1822 // Mark members as static
    public void SaveCertificate(X509Certificate2 certificate)
#pragma warning restore CA1822 // Mark members as static
    {
        throw new NotSupportedException();
    }

    public void DeleteCertificate(string thumbprint)
    {
        throw new NotSupportedException();
    }

#pragma warning disable CA1822
    public bool TryGetInstanceIdFromCertificate(X509Certificate2 certificate, [NotNullWhen(true)] out AgentInstanceId? instanceId)
#pragma warning restore CA1822
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// The local machine store wins when both stores hold the certificate; the current user store
    /// is searched only when the first lookup returns null.
    /// </summary>
    private X509Certificate2 LoadCertificate(string thumbprint)
    {
        var cert = CertificateStoreAccessorHelper
            .CreateLocalMachineStoreAccessor(_logger)
            .FindByThumbprint(thumbprint, CertificateStoreSearchOptions.IncludePrivateKey);

        if (cert == null)
        {
            cert = CertificateStoreAccessorHelper
                .CreateCurrentUserStoreAccessor(_logger)
                .FindByThumbprint(thumbprint, CertificateStoreSearchOptions.IncludePrivateKey);
        }

        if (cert == null)
        {
            throw new Exception("Failed to find the certificate: " + thumbprint);
        }

        // A certificate that is found but has no private key is still rejected, so callers only
        // ever receive one with a private key.
        if (!cert.HasPrivateKey)
        {
            throw new Exception("The private key is missing from the certificate " + thumbprint);
        }

        return cert;
    }
}
