/*
 * Computes MD5 digests as lowercase hex strings, encoding string input as UTF-8 first.
 */
using System.Security.Cryptography;
using System.Text;

namespace MelneRio.Agent.Interface.Utils;

public static class HashHelper
{
    public static string GetMD5Hash(string source)
    {
        return GetMD5Hash(Encoding.UTF8.GetBytes(source));
    }

    public static string GetMD5Hash(byte[] data)
    {
        using var instance = MD5.Create();
        return GetHashString(instance.ComputeHash(data));
    }

    static string GetHashString(IEnumerable<byte> data)
    {
        var sb = new StringBuilder();

        foreach (var item in data)
        {
            // "x2" writes two lowercase digits per byte, so byte 10 becomes "0a" and a 16-byte
            // digest becomes 32 characters.
            sb.Append(item.ToString("x2"));
        }

        return sb.ToString();
    }
}
