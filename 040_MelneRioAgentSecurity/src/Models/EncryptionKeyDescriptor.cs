/*
 * Holds encrypted key bytes together with the encryption type and hint that go with them. The
 * constructor stores all three without checks.
 */
namespace MelneRio.Agent.Security.Models;

public class EncryptionKeyDescriptor
{
    public EncryptionType EncryptionType { get; }

    public string EncryptionHint { get; }

    public byte[] EncryptedKeyData { get; }

    public EncryptionKeyDescriptor(byte[] encryptedKeyData, EncryptionType encryptionType, string encryptionHint)
    {
        EncryptedKeyData = encryptedKeyData;
        EncryptionType = encryptionType;
        EncryptionHint = encryptionHint;
    }
}
