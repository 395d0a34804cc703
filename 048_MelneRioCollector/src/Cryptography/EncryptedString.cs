/*
 * Forwards string encryption and decryption unchanged to SelvoVio.Encryption's EncryptData and
 * DecryptData, giving this namespace one static entry point.
 */
namespace MelneRio.Collector.Cryptography
{
   static class EncryptedString
   {
      //========================================================================================
      public static string Encrypt(string value)
      {
         return SelvoVio.Encryption.EncryptData(value);
      }

      //========================================================================================
      public static string Decrypt(string value)
      {
         return SelvoVio.Encryption.DecryptData(value);
      }
   }
}
