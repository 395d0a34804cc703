/*
 * Encrypts and decrypts strings with AES-CBC under a key derived from a passphrase, packing salt,
 * IV and ciphertext into one Base64 string. The static Encrypt draws a fresh random salt and IV
 * for each call, derives the key with PBKDF2 (SHA-1, 1000 iterations) and prepends both to the
 * ciphertext. The static Decrypt splits that same layout apart and repeats the derivation. The
 * instance methods meet IStringCipher by passing the stored password to these static methods, so
 * the Password property can switch the passphrase between calls.
 */
namespace MelneRio.Collector.Cryptography
{
   using System;
   using System.Linq;
   using System.Text;
   using System.IO;
   using System.Security.Cryptography;

   using MelneRio.Collector.Internal.Cryptography;

   /// <summary>
   /// Simple 128-bit AES string cipher.
   /// </summary>
   public class AesStringCipher : IStringCipher
   {
      /// <summary>
      /// Serves both as the key length in bits (128 / 8 = 16 key bytes) and as the block size,
      /// which for AES is always 128.
      /// </summary>
      private const int Keysize = 128;
      /// <summary>
      /// Encrypt and Decrypt must use the same count, or the derived key differs and text encrypted
      /// earlier cannot be decrypted.
      /// </summary>
      private const int DerivationIterations = 1000;

      private string Password_;

      /// <summary>
      /// Encrypts the specified plain text.
      /// </summary>
      /// <param name="plainText">The plain text.</param>
      /// <param name="passPhrase">The pass phrase.</param>
      /// <returns>Cipher string.</returns>
      public static string Encrypt(string plainText, string passPhrase)
      {
         // Salt and IV are new random bytes on each call, so encrypting the same text twice gives
         // different output.
         var salt = Generate128BitsOfRandomEntropy();
         var iv = Generate128BitsOfRandomEntropy();
         var plainTextBytes = Encoding.UTF8.GetBytes(plainText);

         using (var password = new Rfc2898DeriveBytes(passPhrase, salt, DerivationIterations, HashAlgorithmName.SHA1))
         {
            var keyBytes = password.GetBytes(Keysize / 8);

            using (Aes aes = Aes.Create())
            {
               aes.BlockSize = Keysize;
               aes.Mode = CipherMode.CBC;
               aes.Padding = PaddingMode.PKCS7;

               using (var encryptor = aes.CreateEncryptor(keyBytes, iv))
               {
                  using (var memoryStream = new MemoryStream())
                  {
                     using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                     {
                        cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                        cryptoStream.FlushFinalBlock();

                        // Layout is salt (16 bytes), IV (16 bytes), then ciphertext; a 5-byte text
                        // pads to one 16-byte block, giving 48 bytes and 64 Base64 characters.
                        var cipherTextBytes =
                           salt.Concat(iv).ToArray().Concat(memoryStream.ToArray()).ToArray();

                        memoryStream.Close();
                        cryptoStream.Close();

                        return Convert.ToBase64String(cipherTextBytes);
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Decrypts the specified cypher text.
      /// </summary>
      /// <param name="cipherText">The cypher text.</param>
      /// <param name="passPhrase">The pass phrase.</param>
      /// <returns>Plain text.</returns>
      public static string Decrypt(string cipherText, string passPhrase)
      {
         var cipherBytes = Convert.FromBase64String(cipherText);
         // These offsets mirror the layout Encrypt writes: bytes 0–15 are the salt, 16–31 the IV,
         // and everything from 32 on is ciphertext.
         var salt = cipherBytes.Take(16).ToArray();
         var iv = cipherBytes.Skip(16).Take(16).ToArray();
         var cipherTextBytes = cipherBytes.Skip(32).Take(cipherBytes.Length - 32).ToArray();

         using (var password = new Rfc2898DeriveBytes(passPhrase, salt, DerivationIterations, HashAlgorithmName.SHA1))
         {
            var keyBytes = password.GetBytes(Keysize / 8);

            using (Aes aes = Aes.Create())
            {
               aes.BlockSize = Keysize;
               aes.Mode = CipherMode.CBC;
               aes.Padding = PaddingMode.PKCS7;

               using (var decryptor = aes.CreateDecryptor(keyBytes, iv))
               {
                  using (var memoryStream = new MemoryStream(cipherTextBytes))
                  {
                     using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                     {
                        // PKCS7 plaintext is never longer than its ciphertext, so a buffer of that
                        // size holds it all; the loop keeps reading until Read returns 0 because
                        // one Read may return fewer bytes than asked.
                        var plainTextBytes = new byte[cipherTextBytes.Length];
                        var decryptedByteCount = 0;
                        int readByteCount;
                        while ((readByteCount = cryptoStream.Read(plainTextBytes, decryptedByteCount,
                           plainTextBytes.Length - decryptedByteCount)) > 0)
                        {
                           decryptedByteCount += readByteCount;
                        }

                        memoryStream.Close();
                        cryptoStream.Close();

                        // Only the decrypted count is decoded, leaving out the unused tail of the
                        // buffer.
                        return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Generates the 128 bits of random entropy.
      /// </summary>
      /// <returns></returns>
      private static byte[] Generate128BitsOfRandomEntropy()
      {
         var randomBytes = new byte[16]; // 16 Bytes will give us 128 bits.
         using (var rngCsp = RandomNumberGenerator.Create())
         {
            rngCsp.GetBytes(randomBytes);
         }
         return randomBytes;
      }

      public AesStringCipher(string password)
      {
         Password_ = password;
      }

      public string Password
      {
         get
         {
            return Password_;
         }

         set
         {
            Password_ = value;
         }
      }

      public string Encrypt(string text)
      {
         return Encrypt(text, Password_);
      }

      public string Decrypt(string text)
      {
         return Decrypt(text, Password_);
      }
   }
}
