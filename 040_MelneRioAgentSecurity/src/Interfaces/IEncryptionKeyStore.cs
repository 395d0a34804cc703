/*
 * Reads, saves and removes a single encryption key descriptor.
 */
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Security.Interfaces;

public interface IEncryptionKeyStore
{
    EncryptionKeyDescriptor GetEncryptionKey();

    void SaveEncryptionKey(EncryptionKeyDescriptor key);

    void RemoveEncryptionKey();
}
