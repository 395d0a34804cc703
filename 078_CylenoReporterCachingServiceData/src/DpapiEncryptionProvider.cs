/*
 * Encrypts and decrypts strings with Windows DPAPI at machine scope, using the entropy loaded by
 * EntropyRepository. EntropyRepository.InitializeCreateIfNotSet must therefore run before either
 * call.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;

namespace Cyleno.Reporter.CachingService.DataProtection;

[SupportedOSPlatform("windows")]
public class DpapiEncryptionProvider : IEncryptionProvider
{
    /// <summary>
    /// Throws InvalidOperationException on every access until the repository has been initialized.
    /// </summary>
    private static byte[] Entropy => EntropyRepository.Entropy;

    [return: NotNullIfNotNull(nameof(data))]
    public string? Encrypt(string? data)
    {
        if (data == null)
        {
            return null;
        }

        // Text is encoded as UTF-16 and the ciphertext is returned as Base64; Decrypt reverses
        // both steps in the opposite order.
        var dataBytes = System.Text.Encoding.Unicode.GetBytes(data);
        var encryptedDataBytes = ProtectedData.Protect(dataBytes, Entropy, DataProtectionScope.LocalMachine);
        return Convert.ToBase64String(encryptedDataBytes);
    }

    [return: NotNullIfNotNull(nameof(encryptedData))]
    public string? Decrypt(string? encryptedData)
    {
        if (encryptedData == null)
        {
            return null;
        }

        var encryptedDataBytes = Convert.FromBase64String(encryptedData);
        // Fails if the entropy or machine differs from the one used to encrypt.
        var dataBytes = ProtectedData.Unprotect(encryptedDataBytes, Entropy, DataProtectionScope.LocalMachine);
        return System.Text.Encoding.Unicode.GetString(dataBytes);
    }
}
