using MelneRio.Agent.Security.Interfaces;
using MelneRio.Collector.Cryptography.Interfaces;

namespace MelneRio.Agent.DataCollectionService.Collector.Encryption;

/// <summary>
/// Represents the encryption provider for the MelneRio collector module.
/// </summary>
public class CollectorEncryptionProvider : ICollectorEncryptionProvider
{
    private readonly IEncryptionProvider _encryptionProvider;

    /// <summary>
    /// Initializes a new instance of the <see cref="CollectorEncryptionProvider"/> class with the specified encryption provider.
    /// </summary>
    /// <param name="encryptionProvider">The underlying encryption provider.</param>
    public CollectorEncryptionProvider(IEncryptionProvider encryptionProvider)
    {
        _encryptionProvider = encryptionProvider;
    }

    /// <summary>
    /// Obtains an encryptor for encrypting and decrypting data.
    /// </summary>
    /// <returns>An instance of <see cref="CollectorEncryptor"/> for encrypting and decrypting data.</returns>
    public ICollectorEncryptor GetEncryptor()
    {
        // Every call wraps a fresh encryptor from the underlying provider, and the caller owns the
        // wrapper and must dispose it.
        return new CollectorEncryptor(_encryptionProvider.GetEncryptor());
    }
}
