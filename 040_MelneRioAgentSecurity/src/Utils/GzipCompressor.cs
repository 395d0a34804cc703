/*
 * Compresses and decompresses whole byte arrays with GZip in memory; null input throws
 * ArgumentNullException.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace MelneRio.Agent.Security.Utils;

internal static class GzipCompressor
{
    public static byte[] Compress(byte[] data)
    {
        if (data == null)
        {
            throw new ArgumentNullException("data");
        }

        using MemoryStream memoryStream = new MemoryStream();
        using (GZipStream gZipStream = new GZipStream(memoryStream, CompressionLevel.Optimal))
        {
            gZipStream.Write(data, 0, data.Length);
            // Closing the GZip stream flushes the final block and trailer into the memory stream.
            // Reading the array before this would give truncated, unreadable output.
            gZipStream.Close();
            return memoryStream.ToArray();
        }
    }

    public static byte[] Decompress(byte[] data)
    {
        if (data == null)
        {
            throw new ArgumentNullException("data");
        }

        using MemoryStream stream = new MemoryStream(data);
        using GZipStream gZipStream = new GZipStream(stream, CompressionMode.Decompress);
        using MemoryStream memoryStream = new MemoryStream();
        // Reads to the end of the GZip data; input that is not valid GZip makes this throw.
        gZipStream.CopyTo(memoryStream);
        gZipStream.Close();
        return memoryStream.ToArray();
    }
}
