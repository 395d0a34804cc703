namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;

/// <summary>
///     Encryption provider
/// </summary>
public interface IEncryptionProvider
{
    /// <summary>
    ///     Encrypts data
    /// </summary>
    /// <param name="data">Data</param>
    /// <returns>Encrypted data</returns>
    string Encrypt(string data);

    /// <summary>
    ///     Decrypts data
    /// </summary>
    /// <param name="encryptedData">Encrypted data</param>
    /// <returns>Original data</returns>
    string Decrypt(string encryptedData);
}
