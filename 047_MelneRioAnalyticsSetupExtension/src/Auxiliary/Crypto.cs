/*
 * Encrypts and decrypts password strings with Windows DPAPI at machine scope, adding entropy read
 * from a binary registry value under HKLM. Text is encoded as UTF-16 before protection and carried
 * as Base64. Decryption must therefore run on the same machine with the same entropy bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace MelneRio.Analytics.SetupExtension.Auxiliary
{
    public class Crypto
    {
        private const string EntropyKeyName = @"SOFTWARE\Cyleno\Cyleno ONE\Private";
        private const string EntropyValueName = "Entropy";

        /// <summary>
        /// Throws a plain Exception if the key is absent, or if the value is missing or not stored
        /// as binary.
        /// </summary>
        private static byte[] GetEntropy()
        {
            using var hklm = Registry.LocalMachine.OpenSubKey(EntropyKeyName);

            if (hklm == null)
            {
                throw new Exception($"Cannot find registry path {EntropyKeyName}.");
            }

            if (hklm.GetValue(EntropyValueName) is not byte[] entropy)
            {
                throw new Exception($"Cannot find registry value {EntropyValueName}");
            }

            return entropy;
        }

        public static string EncryptPassword(string data)
        {
            byte[] entropy = GetEntropy();

            return Convert.ToBase64String(ProtectedData.Protect(
                Encoding.Unicode.GetBytes(data), entropy, DataProtectionScope.LocalMachine));
        }

        /// <summary>
        /// Reverses EncryptPassword: Base64 decode, unprotect with the same entropy, then read the
        /// bytes as UTF-16.
        /// </summary>
        public static string DecryptPassword(string data)
        {
            byte[] entropy = GetEntropy();

            var decryptedData = ProtectedData.Unprotect(
                Convert.FromBase64String(data), entropy, DataProtectionScope.LocalMachine);

            return Encoding.Unicode.GetString(decryptedData);
        }
    }
}
