/*
 * Encrypts strings with Windows DPAPI at machine scope plus caller-supplied entropy, returning
 * Base64, and reverses this; null and empty inputs are stored as a fixed marker that decodes back
 * to an empty string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Cyleno.Setup.Extensions.Helpers;

public class StringCoder
{
    private const string Marker = "{D4EC7A78-8C85-481C-81BD-7FE2B55D8285}";

    private readonly byte[] _entropy;

    public StringCoder(byte[] entropy)
    {
        _entropy = entropy;
    }

    public string EncodeString(string decoded)
    {
        if (decoded == null)
            decoded = Marker;
        return Convert.ToBase64String(
            ProtectedData.Protect(Encoding.Unicode.GetBytes(decoded.Length > 0 ? decoded : Marker), //cannot encrypt empty
                _entropy, DataProtectionScope.LocalMachine));
    }

    /// <summary>
    /// Needs the same entropy given to EncodeString; malformed Base64 throws before decryption is
    /// tried.
    /// </summary>
    public string DecodeString(string encoded)
    {
        var decrypted = ProtectedData.Unprotect(Convert.FromBase64String(encoded), _entropy,
            DataProtectionScope.LocalMachine);
        // Decodes as UTF-16 to match the encoding.
        var result = Encoding.Unicode.GetString(decrypted);
        //check that we realy decrypted empty string. If not - it isnt empty 
        if (string.Compare(Marker, result, StringComparison.InvariantCulture) == 0)
            result = string.Empty;
        return result;
    }
}
