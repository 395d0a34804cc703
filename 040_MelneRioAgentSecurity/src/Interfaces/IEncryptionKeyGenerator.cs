/*
 * Produces a new key as a byte array of the requested length.
 */
namespace MelneRio.Agent.Security.Interfaces;

public interface IEncryptionKeyGenerator
{
    byte[] GenerateKey(int length);
}
