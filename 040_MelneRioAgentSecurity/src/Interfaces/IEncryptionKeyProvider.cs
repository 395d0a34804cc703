/*
 * Hands out the encryption key as a DTO and can remove it.
 */
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Security.Interfaces;

public interface IEncryptionKeyProvider
{
    EncryptionKeyDto GetKey();

    void RemoveKey();
}
