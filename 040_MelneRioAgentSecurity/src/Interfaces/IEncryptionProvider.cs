/*
 * Supplies an encryptor, which is disposable, so callers release it.
 */
namespace MelneRio.Agent.Security.Interfaces;

public interface IEncryptionProvider
{
    IEncryptor GetEncryptor();
}
