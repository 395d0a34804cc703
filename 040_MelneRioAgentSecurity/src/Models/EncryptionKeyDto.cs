/*
 * Key bytes with Size in bits: 32 bytes give Size 256.
 */
namespace MelneRio.Agent.Security.Models;

public class EncryptionKeyDto
{
    public int Size { get; }

    public byte[] Data { get; }

    public EncryptionKeyDto(byte[] data)
    {
        Size = data.Length * 8;
        Data = data;
    }
}
