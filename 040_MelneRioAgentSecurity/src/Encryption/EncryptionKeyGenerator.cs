/*
 * Fills a buffer of the requested length with bytes from the platform's cryptographic random
 * generator. A length of zero or less throws ArgumentOutOfRangeException.
 */
using System;
using System.Security.Cryptography;
using MelneRio.Agent.Security.Interfaces;

namespace MelneRio.Agent.Security.Encryption
{
   internal class EncryptionKeyGenerator : IEncryptionKeyGenerator
   {
      public byte[] GenerateKey(int length)
      {
         if (length <= 0)
         {
            throw new ArgumentOutOfRangeException(nameof(length));
         }

         var buffer = new byte[length];
         using var rng = RandomNumberGenerator.Create();
         rng.GetBytes(buffer);

         return buffer;
      }
   }
}
