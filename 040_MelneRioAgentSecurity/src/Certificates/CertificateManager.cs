/*
 * Manages one agent certificate on top of an ICertificateStore: subclasses decide how a
 * certificate is created and which thumbprint is current, and this base class finds, installs,
 * saves, deletes and imports certificates around those two hooks. Most public members call
 * VerifyNotDisposed first and run inside a logging operation that records any exception before
 * rethrowing it. The synchronous variants block on their async counterparts. Looking up the
 * current certificate goes through DoGetCertificateThumbprint and then the store. Installation
 * saves the new certificate before it deletes the old one, and a single-permit semaphore makes
 * installs run one at a time.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.Backup.Certificates;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using System.Security.Cryptography.X509Certificates;

namespace MelneRio.Agent.Security.Certificates;

public abstract class CertificateManager : ICertificateManager
{
   private readonly ILogger _logger;
   private readonly ICertificateStore _store;
   private volatile bool _disposed;
   /// <summary>
   /// The initial count of 1 lets only one DoInstallCertificateAsync run at a time, so its read of
   /// the old thumbprint and the replace that follows cannot interleave with another install.
   /// </summary>
   private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1);

   protected CertificateManager(ICertificateStore store, ILoggerFactory loggerFactory)
   {
      _logger = loggerFactory.CreateLogger<CertificateManager>();
      _store = store;
   }

   public async Task<X509Certificate2> CreateCertificateAsync(string password, CancellationToken cancellationToken)
   {
      using var logOp = _logger.Operation();
      try
      {
        VerifyNotDisposed();
        var cert = await DoCreateCertificateAsync(password, cancellationToken);
        return cert;
      }
      catch (Exception e)
      {
        logOp.SetErrorResult(e);
        throw;
      }
   }

   public X509Certificate2 CreateCertificate(string password)
   {
      // Blocks the caller until the async path finishes. GetResult rethrows the original exception
      // rather than wrapping it in an AggregateException.
      return CreateCertificateAsync(password, CancellationToken.None)
        .ConfigureAwait(false).GetAwaiter().GetResult();
   }

   public Task<X509Certificate2> FindCertificateAsync(CancellationToken cancellationToken)
   {
      using var logOp = _logger.Operation(nameof(FindCertificateAsync));
      try
      {
         VerifyNotDisposed();
         // DoFindCertificateAsync does all its work synchronously and returns an already completed
         // task, so a failure in the thumbprint or store lookup is thrown and logged here.
         return DoFindCertificateAsync(cancellationToken);
      }
      catch (Exception e)
      {
        logOp.SetErrorResult(e);
        throw;
      }
   }

   public Task<X509Certificate2> FindCertificateAsync(string thumbprint, CancellationToken cancellationToken)
   {
      using var logOp = _logger.Operation(nameof(FindCertificateAsync));
      try
      {
         VerifyNotDisposed();
         var cert = _store.FindCertificate(thumbprint, true);
         return Task.FromResult(cert);
      }
      catch (Exception e)
      {
        logOp.SetErrorResult(e);
        throw;
      }
   }

   public X509Certificate2 FindCertificate(string thumbprint)
   {
      return FindCertificateAsync(thumbprint, CancellationToken.None)
         .ConfigureAwait(false).GetAwaiter().GetResult();
   }

   public async Task InstallCertificateAsync(X509Certificate2 certificate, CancellationToken cancellationToken)
   {
      using var logOp = _logger.Operation(nameof(InstallCertificateAsync));
      try
      {
        VerifyNotDisposed();
        await DoInstallCertificateAsync(certificate, cancellationToken);
      }
      catch (Exception ex)
      {
        logOp.SetErrorResult(ex);
        throw;
      }
   }

   public X509Certificate2 ImportCertificate(ExportableCertificate certificateData)
   {
      // Builds a certificate that carries its private key from the PEM certificate text and the
      // PEM key text, using the supplied password for the key.
      var pemCert = X509CertificatePemReader.ImportPrivate(
         X509CertificatePem.Create(
            certificateData.CertificatePEMData.AsSpan(),
            certificateData.PrivateKeyPEMData.AsSpan()),
         certificateData.Password.AsSpan());

      // On Windows, the friendly name is set and a copy made for the Windows store is returned;
      // the finally block disposes the PEM-loaded instance, so only the copy outlives the call. On
      // other platforms, the PEM-loaded certificate is returned unchanged and FriendlyName is
      // never applied.
      if (OperatingSystem.IsWindows())
      {
         try
         {
            pemCert.FriendlyName = certificateData.FriendlyName;
            return pemCert.CopyForWindowsStore();
         }
         finally
         {
            pemCert.Dispose();
         }
      }

      return pemCert;
   }

   public async Task<X509Certificate2> GetCertificateAsync(CancellationToken cancellationToken)
   {
      using var logOp = _logger.Operation(nameof(GetCertificateAsync));
      try
      {
         VerifyNotDisposed();

         // A null lookup result becomes an exception here, unlike FindCertificateAsync, which
         // returns null. A null result happens when there is no current thumbprint or no stored
         // certificate matches it.
         var cert = await DoFindCertificateAsync(cancellationToken) ??
                    throw new Exception("Failed to retrieve the certificate");
         return cert;
      }
      catch (Exception e)
      {
         logOp.SetErrorResult(e);
         throw;
      }
   }


   public X509Certificate2 GetCertificate()
   {
      using var logOp = _logger.Operation(nameof(GetCertificate));
      try
      {
         VerifyNotDisposed();
         // Each call opens its own operation, so a failure is logged both here and inside
         // GetCertificateAsync.
         return GetCertificateAsync(CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
      }
      catch (Exception e)
      {
         logOp.SetErrorResult(e);
         throw;
      }
   }

   public string GetCertificateThumbprint()
   {
      using var logOp = _logger.Operation(nameof(GetCertificateThumbprint));
      try
      {
         VerifyNotDisposed();
         return DoGetCertificateThumbprint();
      }
      catch (Exception e)
      {
         logOp.SetErrorResult(e);
         throw;
      }
   }

   public void SaveCertificate(X509Certificate2 certificate)
   {
      using var logOp = _logger.Operation(nameof(SaveCertificate));
      try
      {
         VerifyNotDisposed();
         _store.SaveCertificate(certificate);
      }
      catch (Exception e)
      {
         logOp.SetErrorResult(e);
         throw;
      }
   }

   public void DeleteCertificate(string thumbprint)
   {
      using var logOp = _logger.Operation(nameof(DeleteCertificate));
      try
      {
         VerifyNotDisposed();
         _store.DeleteCertificate(thumbprint);
      }
      catch (Exception e)
      {
         logOp.SetErrorResult(e);
         throw;
      }
   }

   /// <summary>
   /// Reads the agent instance id that agent certificate subjects carry as their common name.
   /// </summary>
   public bool TryGetInstanceIdFromCertificate(X509Certificate2 certificate, [NotNullWhen(true)] out AgentInstanceId? instanceId)
   {
      try
      {
         // Any parse failure is turned into a false return with a warning, so callers never see
         // the exception.
         instanceId = CertificateSubjects.ParseAgentInfo(certificate.SubjectName);
         return true;
      }
      catch (Exception e)
      {
         _logger.LogWarning("Failed to read the agent instance id from certificate {Thumbprint}: {Error}", certificate.Thumbprint, e.Message);
         instanceId = null;
         return false;
      }
   }

   /// <summary>
   /// A second call returns early. Only the semaphore is released here; the store is left as it is.
   /// </summary>
   public void Dispose()
   {
      if (_disposed)
      {
         return;
      }

      _disposed = true;
      _semaphore.Dispose();
   }

   /// <summary>
   /// Returns a completed task with null when the subclass reports no thumbprint. It calls the
   /// public GetCertificateThumbprint, so the disposed check and logging of that call also apply.
   /// </summary>
   protected Task<X509Certificate2> DoFindCertificateAsync(CancellationToken cancellationToken)
   {
      X509Certificate2 cert = null;
      var thumbprint = GetCertificateThumbprint();
      if (thumbprint != null)
      {
         cert = _store.FindCertificate(thumbprint, true);
      }

      return Task.FromResult(cert);
   }

   protected abstract Task<X509Certificate2> DoCreateCertificateAsync(string password, CancellationToken cancellationToken);

   protected abstract string DoGetCertificateThumbprint();

   /// <summary>
   /// Returns the thumbprint that is installed afterwards. Example: if A is current and B is
   /// installed, B is saved, A is deleted and B is returned; installing A while A is current logs a
   /// warning and changes nothing. Saving first means a failed save leaves the old certificate in
   /// place.
   /// </summary>
   protected virtual async Task<string> DoInstallCertificateAsync(X509Certificate2 certificate, CancellationToken cancellationToken)
   {
      await _semaphore.WaitAsync(cancellationToken);
      try
      {
         var oldThumbprint = GetCertificateThumbprint();
         if (oldThumbprint == certificate.Thumbprint)
         {
            _logger.LogWarning($"Certificate with thumbprint {oldThumbprint} is already installed");
            return oldThumbprint;
         }

         _store.SaveCertificate(certificate);
         if (oldThumbprint != null)
         {
            _store.DeleteCertificate(oldThumbprint);
         }
         return certificate.Thumbprint;
      }
      finally
      {
         _semaphore.Release();
      }
   }

   private void VerifyNotDisposed()
   {
      if (_disposed)
      {
         throw new ObjectDisposedException(null);
      }
   }
}
