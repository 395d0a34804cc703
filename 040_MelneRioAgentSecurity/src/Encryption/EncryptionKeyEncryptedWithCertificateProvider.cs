/*
 * Stores the symmetric key wrapped by an RSA certificate. Each wrap creates, saves and reloads a
 * new certificate, and records its thumbprint as the descriptor's hint. Unwrapping looks that
 * certificate up by the hint and decrypts with it. If the certificate has expired, the same key
 * bytes are wrapped again under a new certificate, saved to the key store, and the old certificate
 * is deleted, so callers keep the same key value. Removing the key also tries to delete its
 * certificate, and a failure there is only logged.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Security.Certificates;
using MelneRio.Agent.Security.Interfaces;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Security.Encryption
{
   internal class EncryptionKeyEncryptedWithCertificateProvider : EncryptionKeyProvider
   {
      private readonly ILogger _logger;
      private readonly IEncryptionKeyStore _keyStore;
      private readonly EncryptionCertificateManager _certificateManager;

      public EncryptionKeyEncryptedWithCertificateProvider(IEncryptionKeyStore keyStore,
         IEncryptionKeyGenerator keyGenerator, 
         EncryptionCertificateManager certificateManager,
         ILogger<EncryptionKeyEncryptedWithCertificateProvider> logger) : base(keyStore, keyGenerator, logger)
      {
         _logger = logger;
         _keyStore = keyStore;
         _certificateManager = certificateManager;
      }

      protected override byte[] DecipherKey(EncryptionKeyDescriptor keyDescriptor)
      {
         var certTmb = keyDescriptor.EncryptionHint;
         using var cert = GetEncryptionCertificate(certTmb);

         var prov = new CertificateRsaEncryptionProvider(cert);
         using var enc = prov.GetEncryptor();

         // Decryption runs before the expiry check, so an expired certificate still yields the
         // key; expiry only triggers rotation.
         var encryptionKey = enc.Decrypt(keyDescriptor.EncryptedKeyData);
         if (!IsCertificateValid(cert))
         {
	         _logger.LogWarning($"The encryption certificate with thumbprint {cert.Thumbprint} is not valid.");
					//regenerating a key and saving it in the key store re-cipher the same key value but 
          //using a different encryption certificate 
		      ReEncryptKey(encryptionKey);
					//now old certificate won't be used anymore so we shall remove it from the storage
          RemovePreviousCertificate(cert.Thumbprint);
	      }

         return encryptionKey;
      }

      protected override EncryptionKeyDescriptor CipherKey(byte[] keyData)
      {
         // The certificate is disposed once encryption finishes. Only its thumbprint travels in
         // the descriptor, and DecipherKey later finds the stored copy by that thumbprint.
         using var encryptionCertificate = CreateNewCertificate();
         var encryptionProvider = new CertificateRsaEncryptionProvider(encryptionCertificate);

         using var encryptor = encryptionProvider.GetEncryptor();
         byte[] encryptedKeyData = encryptor.Encrypt(keyData);

         return new EncryptionKeyDescriptor(encryptedKeyData, EncryptionType.Certificate,
            encryptionCertificate.Thumbprint);
      }

		/// <summary>
		/// Failures are swallowed so that RemoveKey in the base class still removes the key
		/// descriptor when the certificate cannot be deleted.
		/// </summary>
		protected override void OnBeforeKeyRemoved(EncryptionKeyDescriptor keyDescriptor)
		{
			try
			{
				_certificateManager.DeleteCertificate(keyDescriptor.EncryptionHint);
			}
			catch (Exception e)
			{
				_logger.LogWarning("Failed to remove encryption key certificate. {Error}", e.Message);
			}
		}

		private void ReEncryptKey(byte[] keyData)
		{
			using var logOp = _logger.Operation("Re-encrypting the encryption key...");
			try
			{
				// If this throws, the exception leaves DecipherKey, and the base GetKey then
				// treats the stored key as undecipherable and generates a new one.
				var keyContext = CipherKey(keyData);
				_keyStore.SaveEncryptionKey(keyContext);
				logOp.SetSuccessResult("The encryption key has been re-encrypted");
			}
			catch (Exception e)
			{
				logOp.SetErrorResult(e, $"Failed to re-encrypt the encryption key. {e.Message}");
				throw;
			}
		}

      /// <summary>
      /// A failure only logs a warning, so a leftover expired certificate does not stop the key
      /// from being returned.
      /// </summary>
      private void RemovePreviousCertificate(string thumbprint)
      {
         using var logOp = _logger.Operation($"Removing previous encryption certificate with thumbprint {thumbprint}");
         try
         {
            _certificateManager.DeleteCertificate(thumbprint);
            logOp.SetSuccessResult(
                  $"Previous encryption certificate with thumbprint {thumbprint} has been removed");
         }
         catch (Exception e)
         {
            logOp.SetWarningResult(e, $"Failed to remove the previous encryption certificate: {e.Message}");
         }
      }

      private bool IsCertificateValid(X509Certificate2 cert)
      {
         // Only NotAfter is compared; NotBefore, the chain and revocation are not considered.
         return cert.NotAfter > DateTime.UtcNow;
      }

		private X509Certificate2 GetEncryptionCertificate(string certTmb)
      {
         // A missing certificate throws, and the base GetKey handles that by generating a new key.
         return _certificateManager.FindCertificate(certTmb) 
                ?? throw new Exception($"Failed to retrieve the certificate thumbprint: {certTmb}");
      }

      private X509Certificate2 CreateNewCertificate()
      {
         using var logOp = _logger.Operation("Creating a new encryption certificate");

         try
         {
            // The new certificate is created with a null password and saved, then reloaded by
            // thumbprint. The instance returned therefore comes from the same place DecipherKey
            // later reads from.
            var cert = _certificateManager.CreateCertificate(null);
            _certificateManager.SaveCertificate(cert);
            cert = GetEncryptionCertificate(cert.Thumbprint);

            logOp.SetSuccessResult("A new encryption certificate has been created");
            return cert;
         }
         catch (Exception e)
         {
            logOp.SetErrorResult(e, $"Failed to create a new encryption certificate. {e.Message}");
            throw;
         }
      }
   }
}
