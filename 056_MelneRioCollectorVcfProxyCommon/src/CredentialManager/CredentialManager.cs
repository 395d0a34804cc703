/*
 * Saves, reads and deletes entries in the Windows credential store through the CredWrite, CredRead
 * and CredDelete wrappers of InteropCredentials. Save copies the secret into unmanaged memory for
 * the call and frees it afterwards. Get reads an entry through a CredentialHandle that is disposed
 * after use. Delete reports failure only by throwing.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector.Vcf.Proxy.Common.CredentialManager
{
   public static class CredentialManager
   {
      public static void Save(CredentialDto credential)
      {
         var binaryCredential = new InteropCredentials.Credential
         {
            Comment           = null,
            TargetAlias       = null,
            Type              = (uint) credential.CredentialType,
            Persist           = (uint) credential.PersistenceType,
            UserName          = credential.UserName,
            TargetName        = credential.TargetName,
            CredentialBlobSize = (uint) System.Text.Encoding.Unicode.GetBytes(credential.Secret)
                                                                  .Length,
            CredentialBlob = Marshal.StringToCoTaskMemUni(credential.Secret),
            AttributeCount = 0,
            Attributes     = IntPtr.Zero
         };

         try
         {
            if (!InteropCredentials.CredWrite(ref binaryCredential, 0))
            {
               int err = Marshal.GetLastWin32Error();

               throw new InvalidOperationException($"Unable to save Credential: {err}");
            }
         }
         finally
         {
            // The buffer is freed whether or not the write succeeded.
            if (binaryCredential.CredentialBlob != 0)
            {
               Marshal.FreeCoTaskMem(binaryCredential.CredentialBlob);
            }
         }
      }

      public static CredentialDto Get(string target, CredentialType type = CredentialType.Generic)
      {
         if (!InteropCredentials.CredRead(target, (uint) type, 0, out var credentialPtr))
         {
            int err = Marshal.GetLastWin32Error();

            // Error 1168 returns null instead of throwing; any other code throws with the code in
            // the message.
            if (err == 1168)
            {
               return null;
            }

            throw new InvalidOperationException($"Unable to read Credential '{target}': {err}");
         }

         try
         {
            using var handle = new CredentialHandle(credentialPtr);

            return handle.GetCredential();
         }
         catch (Exception)
         {
            return null;
         }
      }

      public static bool Delete(string target, CredentialType type = CredentialType.Generic)
      {
         // Returns true on success and otherwise throws, so it never returns false.
         if (!InteropCredentials.CredDelete(target, (uint) type, 0))
         {
            int err = Marshal.GetLastWin32Error();

            throw new InvalidOperationException($"Unable to delete Credential '{target}': {err}");
         }

         return true;
      }
   }
}
