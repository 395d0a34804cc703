using MelneRio.Agent.Security.Interfaces;
using MelneRio.Collector.Cryptography.Interfaces;

namespace MelneRio.Agent.DataCollectionService.Collector.Encryption;

/// <summary>
/// Represents an encryptor wrapper for encrypting and decrypting data.
/// </summary>
public class CollectorEncryptor : ICollectorEncryptor
{
    /// <summary>
    /// Adapts the security encryptor to the collector's interface by passing every call straight
    /// through.
    /// </summary>
    private readonly IEncryptor _encryptor;

    /// <summary>
    /// Initializes a new instance of the <see cref="CollectorEncryptor"/> class with the specified encryptor.
    /// </summary>
    /// <param name="encryptor">The underlying encryptor.</param>
    public CollectorEncryptor(IEncryptor encryptor)
    {
        _encryptor = encryptor;
    }

    /// <summary>
    /// Releases the resources used by the underlying encryptor.
    /// </summary>
    public void Dispose()
    {
        // Disposing the wrapper disposes the wrapped encryptor, so the wrapper must not be used
        // after this.
        _encryptor.Dispose();
    }

    /// <summary>
    /// Encrypts the specified value.
    /// </summary>
    /// <param name="value">The value to be encrypted.</param>
    /// <returns>The encrypted value as a byte array.</returns>
    public byte[] Encrypt(byte[] value)
    {
        // Input and output are passed through unchanged; any error comes from the wrapped
        // encryptor.
        return _encryptor.Encrypt(value);
    }

    /// <summary>
    /// Decrypts the specified encrypted value.
    /// </summary>
    /// <param name="encryptedValue">The encrypted value to be decrypted.</param>
    /// <returns>The decrypted value as a byte array.</returns>
    public byte[] Decrypt(byte[] encryptedValue)
    {
        return _encryptor.Decrypt(encryptedValue);
    }
}
