/*
 * Base for providers that keep a single 32-byte key in an IEncryptionKeyStore in wrapped form,
 * leaving wrapping, unwrapping and cleanup to subclasses. GetKey unwraps the stored descriptor. If
 * there is none or unwrapping fails, it generates, wraps and saves a new key. Both GetKey and
 * RemoveKey lock on the key store instance, so they are serialized across all providers that share
 * that store.
 */
using System;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Security.Interfaces;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Security.Encryption
{
   internal abstract class EncryptionKeyProvider : IEncryptionKeyProvider
   {
      /// <summary>
      /// 32 bytes is 256 bits.
      /// </summary>
      private const int KeyLengthBytes = 32;

      private readonly ILogger _logger;
      private readonly IEncryptionKeyStore _keyStore;
      private readonly IEncryptionKeyGenerator _keyGenerator;

      protected EncryptionKeyProvider(IEncryptionKeyStore keyStore, IEncryptionKeyGenerator keyGenerator, ILogger logger)
      {
         _logger = logger;
         _keyStore = keyStore;
         _keyGenerator = keyGenerator;
      }

      public EncryptionKeyDto GetKey()
      {
         lock (_keyStore)
         {
            byte[] keyData = null;
            try
            {
               var keyDescriptor = _keyStore.GetEncryptionKey();
               if (keyDescriptor != null)
               {
                  try
                  {
                     // A decipher failure is only logged: keyData stays null, and a newly
                     // generated key is returned instead of the stored one.
                     keyData = DecipherKey(keyDescriptor);
                  }
                  catch (Exception e)
                  {
                     _logger.LogError(e,
                        "Failed to decipher the existing encryption key. {Error}.", e.Message);
                  }
               }
               else
               {
                  _logger.LogWarning("Encryption key was not found in the key storage");
               }
            }
            catch (Exception e)
            {
               // Only failures while reading the store reach this point, because decipher failures
               // are caught inside.
               _logger.LogError(e,
                  "Caught an exception while trying to retrieve and decipher an existing encryption key. {Error}",
                  e.Message);
               throw;
            }

            if (keyData == null)
            {
               // Reached when the key is absent or undecipherable.
               keyData = RestoreEncryptionKey();
            }

            return new EncryptionKeyDto(keyData);
         }
      }

      public void RemoveKey()
      {
         lock (_keyStore)
         {
            var keyDescriptor = _keyStore.GetEncryptionKey();
            if (keyDescriptor != null)
            {
	            // Called while the descriptor still exists, so the subclass can act on it, for
	            // example by deleting the certificate named by its hint.
	            OnBeforeKeyRemoved(keyDescriptor);
               _keyStore.RemoveEncryptionKey();
            }
         }
      }

      private byte[] GenerateNewKey()
      {
         return _keyGenerator.GenerateKey(KeyLengthBytes);
      }

      private byte[] RestoreEncryptionKey()
      {
         using var logOp = _logger.Operation("Generating a new encryption key");
         try
         {
            var newKey = GenerateNewKey();
            // The wrapped key is saved before the raw bytes are returned, so the next GetKey finds
            // and unwraps this same key.
            var keyContext = CipherKey(newKey);
            _keyStore.SaveEncryptionKey(keyContext);
            logOp.SetSuccessResult("New encryption key has been generated and saved to the storage");
            return newKey;
         }
         catch (Exception e)
         {
            logOp.SetErrorResult(e, $"Failed to restore encryption key. {e.Message}");
            throw;
         }
      }

      protected abstract byte[] DecipherKey(EncryptionKeyDescriptor keyDescriptor);

      protected abstract EncryptionKeyDescriptor CipherKey(byte[] keyData);

      protected abstract void OnBeforeKeyRemoved(EncryptionKeyDescriptor keyDescriptor);
   }
}
