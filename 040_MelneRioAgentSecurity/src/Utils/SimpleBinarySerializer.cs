/*
 * Writes and reads simple binary fields. Integers and booleans are stored as BitConverter bytes in
 * the machine's byte order, single bytes as they are, and byte arrays and strings as a four-byte
 * length followed by the content. A length of -1 marks null, so null and empty stay distinct. Each
 * Decode reads at an offset and returns the number of bytes consumed; the caller adds that to the
 * offset before reading the next field, in the order the fields were encoded.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace MelneRio.Agent.Security.Utils;

internal static class SimpleBinarySerializer
{
    private const int NullLengthValue = -1;

    public static byte[] Encode(byte[] value)
    {
        if (value == null)
        {
            return BitConverter.GetBytes(-1);
        }

        List<byte> list = new List<byte>();
        list.AddRange(BitConverter.GetBytes(value.Length));
        list.AddRange(value);
        return list.ToArray();
    }

    public static byte[] Encode(string value)
    {
        if (value == null)
        {
            return BitConverter.GetBytes(-1);
        }

        // The length counts UTF-8 bytes, not characters: "hi" encodes to 6 bytes (length 2, then
        // two bytes), and "é" to 4 + 2 bytes.
        byte[] bytes = Encoding.UTF8.GetBytes(value);
        List<byte> list = new List<byte>();
        list.AddRange(BitConverter.GetBytes(bytes.Length));
        list.AddRange(bytes);
        return list.ToArray();
    }

    public static byte[] Encode(int value)
    {
        return BitConverter.GetBytes(value);
    }

    public static byte[] Encode(byte value)
    {
        return new byte[1] { value };
    }

    public static byte[] Encode(bool value)
    {
        return BitConverter.GetBytes(value);
    }

    public static int Decode(byte[] data, int offset, out byte[] value)
    {
        int length = BitConverter.ToInt32(data, offset);
        if (length == -1)
        {
            value = null;
            return 4;
        }

        value = new byte[length];
        // A length beyond the remaining data makes Array.Copy throw instead of returning partial
        // content.
        Array.Copy(data, offset + 4, value, 0, length);
        return 4 + length;
    }

    public static int Decode(byte[] data, int offset, out string value)
    {
        int length = BitConverter.ToInt32(data, offset);
        if (length == -1)
        {
            value = null;
            return 4;
        }

        value = Encoding.UTF8.GetString(data, offset + 4, length);
        return 4 + length;
    }

    public static int Decode(byte[] data, int offset, out int value)
    {
        value = BitConverter.ToInt32(data, offset);
        return 4;
    }

    public static int Decode(byte[] data, int offset, out bool value)
    {
        value = BitConverter.ToBoolean(data, offset);
        // BitConverter booleans take one byte, and any non-zero byte reads as true.
        return 1;
    }

    public static int Decode(byte[] data, int offset, out byte value)
    {
        value = data[offset];
        return 1;
    }
}
