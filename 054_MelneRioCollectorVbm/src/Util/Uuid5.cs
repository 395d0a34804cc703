using System.Security.Cryptography;
using System.Text;

namespace MelneRio.Collector.Vbm.Util;

/// <summary>
///     Utility that allows for the generation of name-based UUIDs (specifically version 5)
/// </summary>
internal static class Uuid5 {
    /// <summary>
    ///     Generate a <see cref="Guid" /> using the name-based method (UUID version 5)
    /// </summary>
    /// <remarks>
    ///     <para>
    ///         A UUID is a universally unique 128-bit number. There are several ways to each <see cref="Guid" /> is
    ///         unique, for example it can include the current time as part of the number.
    ///         With the name-based method, UUIDs are created using a SHA-1 hash of a namespace and a name.
    ///     </para>
    ///     <para>
    ///         This isn't implemented in <see cref="Guid" />, because it's a new idea and wasn't really used when .NET's
    ///         <see cref="Guid" /> was created. There's some information about UUIDs that are not constructed using a
    ///         random number at Wikipedia - http://en.wikipedia.org/wiki/UUID.
    ///     </para>
    ///     <para>
    ///         There's some description of Version 5 UUIDs at http://en.wikipedia.org/wiki/Universally_Unique_Identifier
    ///         (see the Version 5 header under the Algorithm header).
    ///     </para>
    /// </remarks>
    /// <param name="namespace">Namespace to use</param>
    /// <param name="name">Name to use</param>
    /// <returns>A Guid respresenting the newly created UUID (version 5)</returns>
    public static Guid Generate(Guid @namespace, string name) {
        // Inspired by an example of the same idea here http://stackoverflow.com/questions/18822775/correctly-implementing-rfc-4122-uuid-v5
        // But example lacks e.g. class initialization etc, so updated and improved here.

        // Start with new SHA1 cryptograhpic service provider for hashing
        var sha1CryptoServiceProvider = SHA1.Create();
        // Two inputs are hashed in order: the namespace bytes, then the name bytes.
        sha1CryptoServiceProvider.Initialize();

        // Convert namespace to byte array and hash it using the SHA1 service provider
        var namespaceBytes = @namespace.ToByteArray();
        // Guid.ToByteArray puts the first three fields in little-endian order; the hash must see
        // them in network (big-endian) order, so they are swapped first.
        SwapBytes(namespaceBytes);
        sha1CryptoServiceProvider.TransformBlock(namespaceBytes, 0, namespaceBytes.Length, null, 0);

        // Convert the name to bytes and hash that using the SHA1 service prover
        var nameBytes = Encoding.UTF8.GetBytes(name);
        sha1CryptoServiceProvider.TransformFinalBlock(nameBytes, 0, nameBytes.Length);

        // Convert the hashed bytes from the service provider to a byte array for use in the GUID constructor
        var hash = sha1CryptoServiceProvider.Hash;
        // Only the first 16 of the 20 SHA-1 bytes form the UUID.
        Array.Resize(ref hash, 16);

        // Set the high 4 bits of octet 6 to 0x50 to indicate UUID version 5
        hash[6] = (byte)((hash[6] & 0x0F) | 0x50);

        // Set the high 2 bits of octet 8 to 0b10 to indicate the RFC 4122 variant
        hash[8] = (byte)((hash[8] & 0x3F) | 0x80);

        // Pass the hashed bytes to the GUID constructor and return the result
        SwapBytes(hash);
        return new Guid(hash);
    }

    /// <summary>
    /// Reverses bytes 0-3, 4-5 and 6-7 in place, the three multi-byte fields of a Guid; on
    /// big-endian hosts no swap is needed.
    /// </summary>
    private static void SwapBytes(byte[] rawGuid) {
        if (!BitConverter.IsLittleEndian) return;
        (rawGuid[0], rawGuid[3]) = (rawGuid[3], rawGuid[0]);
        (rawGuid[1], rawGuid[2]) = (rawGuid[2], rawGuid[1]);
        (rawGuid[4], rawGuid[5]) = (rawGuid[5], rawGuid[4]);
        (rawGuid[6], rawGuid[7]) = (rawGuid[7], rawGuid[6]);
    }
}
