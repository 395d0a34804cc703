using MelneRio.Agent.DataCollectionService.EF;
using MelneRio.Agent.DataCollectionService.EF.Extensions;
using MelneRio.Agent.Security.Interfaces;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.DataCollectionService.Collector.Encryption;

/// <summary>
/// Represents a key store for encryption keys used by MelneRio.Collector.
/// </summary>
internal class EncryptionKeyStore : IEncryptionKeyStore
{
    private readonly IContextProvider _contextProvider;

    /// <summary>
    /// Initializes a new instance of the <see cref="EncryptionKeyStore"/> class with the specified context provider.
    /// </summary>
    /// <param name="contextProvider">The context provider for accessing and modifying encryption keys.</param>
    public EncryptionKeyStore(IContextProvider contextProvider)
    {
        _contextProvider = contextProvider;
    }

    /// <summary>
    /// Retrieves the encryption key from the key storage.
    /// </summary>
    /// <returns>The encryption key descriptor if available; otherwise, null.</returns>
    public EncryptionKeyDescriptor? GetEncryptionKey()
    {
        // Each operation opens and disposes its own context, so no tracked entities live between
        // calls.
        using var context = _contextProvider.Get();
        var existingEncryptionKey = context.EncryptionKeys.FirstOrDefault();
        // A row missing its key or its hint counts the same as no row at all, so callers get null
        // and not a partial descriptor.
        return existingEncryptionKey is { EncryptedKey: not null, EncryptionHint: not null } 
            ? new EncryptionKeyDescriptor(existingEncryptionKey.EncryptedKey, existingEncryptionKey.EncryptionType, existingEncryptionKey.EncryptionHint) 
            : null;
    }

    /// <summary>
    /// Saves the provided encryption key to the key storage.
    /// </summary>
    /// <param name="key">The encryption key descriptor to save.</param>
    public void SaveEncryptionKey(EncryptionKeyDescriptor key)
    {
        using var context = _contextProvider.Get();
        // The store keeps a single row: an existing first row is overwritten, and a new one is
        // added only when the table is empty.
        var existingEncryptionKey = context.EncryptionKeys.FirstOrDefault();
        if (existingEncryptionKey == null)
        {
            existingEncryptionKey = new EncryptionKeyEntity {Id = Guid.NewGuid()};
            context.EncryptionKeys.Add(existingEncryptionKey);
        }

        existingEncryptionKey.EncryptedKey = key.EncryptedKeyData;
        existingEncryptionKey.EncryptionType = key.EncryptionType;
        existingEncryptionKey.EncryptionHint = key.EncryptionHint;

        context.SaveChanges();
    }

    /// <summary>
    /// Removes the encryption key from the key storage.
    /// </summary>
    public void RemoveEncryptionKey()
    {
        using var context = _contextProvider.Get();
        // SingleOrDefault throws if more than one row exists, where the get and save paths would
        // quietly take the first row.
        var existingEncryptionKey = context.EncryptionKeys.SingleOrDefault();
        if (existingEncryptionKey != null)
        {
            context.EncryptionKeys.Remove(existingEncryptionKey);
            context.SaveChanges();
        }
    }
}
