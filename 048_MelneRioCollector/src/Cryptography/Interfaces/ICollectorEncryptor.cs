using System;

namespace MelneRio.Collector.Cryptography.Interfaces;

/// <summary>
/// Defines the contract for a service that can encrypt and decrypt byte arrays.
/// This interface can be used to implement various encryption providers, such as
/// ProtectedData, RSA, AES, or other cryptographic services.
/// 
/// Critical classes that need to encrypt/decrypt data should use this interface 
/// instead of direct encryption implementations. This allows for flexible encryption 
/// strategies and better testability. As a rule of thumb, tweaking with cryptography 
/// directly is prohibited.
/// 
/// ICollectorEncryptor implementations should be produced by ICollectorEncryptionProvider
/// </summary>
public interface ICollectorEncryptor : IDisposable
{
    /// <summary>
    /// Encrypts the provided byte array using the implemented encryption method.
    /// </summary>
    /// <param name="value">The byte array to be encrypted.</param>
    /// <returns>The encrypted byte array.</returns>
    byte[] Encrypt(byte[] value);

    /// <summary>
    /// Decrypts the provided byte array using the implemented decryption method.
    /// </summary>
    /// <param name="encryptedValue">The encrypted byte array to be decrypted.</param>
    /// <returns>The decrypted byte array.</returns>
    byte[] Decrypt(byte[] encryptedValue);
}
