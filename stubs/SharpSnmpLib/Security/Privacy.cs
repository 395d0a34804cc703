// Stands in for the SharpSnmpLib library: SNMP v3 privacy (DES-CBC of RFC 3414, AES-CFB of RFC 3826, triple DES and the longer AES keys).
using System;
using System.Buffers.Binary;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;

namespace Lextm.SharpSnmpLib.Security
{
    public interface IPrivacyProvider
    {
        IAuthenticationProvider AuthenticationProvider { get; }

        /// <summary>
        /// The encrypted scoped PDU and the msgPrivacyParameters (salt); null when messages are sent in clear.
        /// </summary>
        byte[] Encrypt(byte[] scopedPdu, byte[] engineId, int engineBoots, int engineTime, out byte[] privacyParameters);
    }

    public sealed class DefaultPrivacyProvider : IPrivacyProvider
    {
        public static DefaultPrivacyProvider DefaultPair { get; } = new(DefaultAuthenticationProvider.Instance);

        public DefaultPrivacyProvider(IAuthenticationProvider auth) => AuthenticationProvider = auth;

        public IAuthenticationProvider AuthenticationProvider { get; }

        public byte[] Encrypt(byte[] scopedPdu, byte[] engineId, int engineBoots, int engineTime, out byte[] privacyParameters)
        {
            privacyParameters = Array.Empty<byte>();
            return null;
        }
    }

    /// <summary>
    /// The privacy key is the pass phrase localized with the authentication provider's hash; where that is
    /// shorter than the cipher needs, the key is extended by localizing the key itself as a pass phrase and
    /// appending the result, until long enough.
    /// </summary>
    public abstract class CipherPrivacyProvider : IPrivacyProvider
    {
        private static long _salt = RandomNumberGenerator.GetInt32(int.MaxValue);
        private readonly byte[] _phrase;
        private readonly int _keyLength;

        protected CipherPrivacyProvider(OctetString phrase, IAuthenticationProvider auth, int keyLength, bool supported)
        {
            if (!supported)
                throw new PlatformNotSupportedException($"{GetType().Name} is not enabled (Helper)");
            if (auth.DigestLength == 0)
                throw new ArgumentException("Privacy needs an authentication provider", nameof(auth));
            _phrase = phrase.GetRaw();
            AuthenticationProvider = auth;
            _keyLength = keyLength;
        }

        public IAuthenticationProvider AuthenticationProvider { get; }

        public byte[] Encrypt(byte[] scopedPdu, byte[] engineId, int engineBoots, int engineTime, out byte[] privacyParameters)
        {
            byte[] key = AuthenticationProvider.PasswordToKey(_phrase, engineId);
            while (key.Length < _keyLength)
                key = key.Concat(AuthenticationProvider.PasswordToKey(key, engineId)).ToArray();
            privacyParameters = new byte[8];
            BinaryPrimitives.WriteInt64BigEndian(privacyParameters, Interlocked.Increment(ref _salt));
            return Encrypt(scopedPdu, key, privacyParameters, engineBoots, engineTime);
        }

        protected abstract byte[] Encrypt(byte[] data, byte[] key, byte[] salt, int engineBoots, int engineTime);

        /// <summary>
        /// DES and triple DES (CBC): the salt's first half is engineBoots; the IV is the pre-IV (the key bytes
        /// after the cipher key) XOR the salt; the data is padded with zeros to whole blocks.
        /// </summary>
        protected static byte[] EncryptCbc(SymmetricAlgorithm cipher, int cipherKeyLength, byte[] data, byte[] key, byte[] salt, int engineBoots)
        {
            BinaryPrimitives.WriteInt32BigEndian(salt, engineBoots);
            cipher.Key = key.Take(cipherKeyLength).ToArray();
            var iv = key.Skip(cipherKeyLength).Take(8).Select((b, i) => (byte)(b ^ salt[i])).ToArray();
            var padded = new byte[(data.Length + 7) / 8 * 8];
            data.CopyTo(padded, 0);
            return cipher.EncryptCbc(padded, iv, PaddingMode.None);
        }

        /// <summary>
        /// AES (CFB-128): the IV is engineBoots, engineTime and the salt; no padding.
        /// </summary>
        protected static byte[] EncryptCfb(int keyLength, byte[] data, byte[] key, byte[] salt, int engineBoots, int engineTime)
        {
            using var aes = Aes.Create();
            aes.Key = key.Take(keyLength).ToArray();
            var iv = new byte[16];
            BinaryPrimitives.WriteInt32BigEndian(iv, engineBoots);
            BinaryPrimitives.WriteInt32BigEndian(iv.AsSpan(4), engineTime);
            salt.CopyTo(iv, 8);
            var padded = new byte[(data.Length + 15) / 16 * 16];
            data.CopyTo(padded, 0);
            // CFB is a stream mode: the first bytes of the output do not depend on the padding after them.
            return aes.EncryptCfb(padded, iv, PaddingMode.None, 128).Take(data.Length).ToArray();
        }
    }

    public sealed class DESPrivacyProvider(OctetString phrase, IAuthenticationProvider auth) : CipherPrivacyProvider(phrase, auth, 16, Helper.DESSupported)
    {
        protected override byte[] Encrypt(byte[] data, byte[] key, byte[] salt, int engineBoots, int engineTime)
        {
            using var des = DES.Create();
            return EncryptCbc(des, 8, data, key, salt, engineBoots);
        }
    }

    public sealed class TripleDESPrivacyProvider(OctetString phrase, IAuthenticationProvider auth) : CipherPrivacyProvider(phrase, auth, 32, Helper.DESSupported)
    {
        protected override byte[] Encrypt(byte[] data, byte[] key, byte[] salt, int engineBoots, int engineTime)
        {
            using var des = TripleDES.Create();
            return EncryptCbc(des, 24, data, key, salt, engineBoots);
        }
    }

    public sealed class AESPrivacyProvider(OctetString phrase, IAuthenticationProvider auth) : CipherPrivacyProvider(phrase, auth, 16, Helper.AESSupported)
    {
        protected override byte[] Encrypt(byte[] data, byte[] key, byte[] salt, int engineBoots, int engineTime) =>
            EncryptCfb(16, data, key, salt, engineBoots, engineTime);
    }

    public sealed class AES192PrivacyProvider(OctetString phrase, IAuthenticationProvider auth) : CipherPrivacyProvider(phrase, auth, 24, Helper.AESSupported)
    {
        protected override byte[] Encrypt(byte[] data, byte[] key, byte[] salt, int engineBoots, int engineTime) =>
            EncryptCfb(24, data, key, salt, engineBoots, engineTime);
    }

    public sealed class AES256PrivacyProvider(OctetString phrase, IAuthenticationProvider auth) : CipherPrivacyProvider(phrase, auth, 32, Helper.AESSupported)
    {
        protected override byte[] Encrypt(byte[] data, byte[] key, byte[] salt, int engineBoots, int engineTime) =>
            EncryptCfb(32, data, key, salt, engineBoots, engineTime);
    }
}
