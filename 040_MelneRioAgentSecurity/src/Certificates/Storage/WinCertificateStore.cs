/*
 * Stores, looks up and removes certificates in the operating system certificate stores through
 * accessors created afresh on every call. Saving always goes to the local machine store, while
 * lookup and removal try the local machine store first and fall back to the current user store.
 * FindCertificate returns null with a warning when nothing matches, and throws when a required
 * private key is missing. DeleteCertificate turns any exception into a logged warning and a false
 * result.
 */
using System;
using Microsoft.Extensions.Logging;
using System.Security.Cryptography.X509Certificates;
using Cyleno.Backup.Certificates;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.Certificates.X509Extensions;

namespace MelneRio.Agent.Security.Certificates.Storage;

public class WinCertificateStore : ICertificateStore
{
    private readonly ILogger _logger;

    public WinCertificateStore(ILoggerFactory loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<WinCertificateStore>();
    }

    public string SaveCertificate(X509Certificate2 cert)
    {
        var certStore = CreateLocalMachineStoreAccessor(_logger);
        certStore.Add(cert);
        // The returned thumbprint is the key later passed to FindCertificate and
        // DeleteCertificate.
        return cert.Thumbprint;
    }

    public X509Certificate2 FindCertificate(string thumbprint, bool privateKeyMustExist)
    {
        // true requires the private key in the search. false includes the key only if it is
        // available, and the result is then returned even without one.
        var searchOptions = privateKeyMustExist ?
            CertificateStoreSearchOptions.IncludePrivateKey : CertificateStoreSearchOptions.IncludePrivateKeyIfAvailable;
        var certificate = CreateLocalMachineStoreAccessor(_logger).FindByThumbprint(thumbprint, searchOptions)
            ?? CreateCurrentUserStoreAccessor(_logger).FindByThumbprint(thumbprint, searchOptions);
    
        if (null == certificate)
        {
            _logger.LogWarning($"Failed to find certificate '{thumbprint}'");
        }
        else if (privateKeyMustExist && !certificate.IsPrivateKeyAvailable())
        {
            throw new Exception("Failed to retrieve the certificate private key");
        }

        return certificate;
    }

    public bool DeleteCertificate(string thumbprint)
    {
        try
        {
            if (string.IsNullOrEmpty (thumbprint)) 
            {
                return false;
            }

            var certStore = CreateLocalMachineStoreAccessor(_logger);
            var cert = certStore.FindByThumbprint(thumbprint, CertificateStoreSearchOptions.ExcludePrivateKey);
            if (cert == null)
            {
                // certStore is reassigned so that the later removal targets the store in which the
                // match was found.
                certStore = CreateCurrentUserStoreAccessor(_logger);
                cert = certStore.FindByThumbprint(thumbprint, CertificateStoreSearchOptions.ExcludePrivateKey);
            }

            if (cert != null)
            {
                // Only the found copy is disposed; removal works on the store by thumbprint.
                cert.Dispose ();
                certStore.RemoveByThumbprint (thumbprint);
                return true;
            }
        }
        catch (Exception ex) 
        {
            _logger.FunctionWarning($"Unable to remove unused certificate \"{thumbprint}\". {ex.GetFullMessage()}");
        }

        return false;
    }

    private ICertificateStoreAccessor CreateCurrentUserStoreAccessor(ILogger logger)
    {
        return CertificateStoreAccessorHelper.CreateCurrentUserStoreAccessor(logger);
    }

    private ICertificateStoreAccessor CreateLocalMachineStoreAccessor(ILogger logger)
    {
        return CertificateStoreAccessorHelper.CreateLocalMachineStoreAccessor(logger);
    }
}
