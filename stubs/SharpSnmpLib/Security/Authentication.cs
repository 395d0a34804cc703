// Stands in for the SharpSnmpLib library: SNMP v3 authentication (RFC 3414 key localization, HMAC digests of RFC 3414 and RFC 7860).
using System;
using System.Linq;
using System.Security.Cryptography;

namespace Lextm.SharpSnmpLib.Security
{
    public interface IAuthenticationProvider
    {
        /// <summary>
        /// Length of msgAuthenticationParameters; 0 when messages are not authenticated.
        /// </summary>
        int DigestLength { get; }

        /// <summary>
        /// The pass phrase's key localized to the engine: H(Ku || engineID || Ku), Ku being the hash of the
        /// phrase repeated over 1,048,576 bytes.
        /// </summary>
        byte[] PasswordToKey(byte[] password, byte[] engineId);

        /// <summary>
        /// The message's HMAC under the localized key, cut to DigestLength.
        /// </summary>
        byte[] ComputeHash(byte[] message, byte[] engineId);
    }

    public sealed class DefaultAuthenticationProvider : IAuthenticationProvider
    {
        public static DefaultAuthenticationProvider Instance { get; } = new();

        private DefaultAuthenticationProvider()
        {
        }

        public int DigestLength => 0;

        public byte[] PasswordToKey(byte[] password, byte[] engineId) => Array.Empty<byte>();

        public byte[] ComputeHash(byte[] message, byte[] engineId) => Array.Empty<byte>();
    }

    public abstract class HashAuthenticationProvider : IAuthenticationProvider
    {
        private readonly byte[] _phrase;
        private readonly HashAlgorithmName _algorithm;

        protected HashAuthenticationProvider(OctetString phrase, HashAlgorithmName algorithm, int digestLength)
        {
            _phrase = phrase.GetRaw();
            if (_phrase.Length == 0)
                throw new ArgumentException("The authentication pass phrase is empty", nameof(phrase));
            _algorithm = algorithm;
            DigestLength = digestLength;
        }

        public int DigestLength { get; }

        public byte[] PasswordToKey(byte[] password, byte[] engineId)
        {
            using var hash = IncrementalHash.CreateHash(_algorithm);
            var block = new byte[64];
            for (int done = 0, index = 0; done < 1048576; done += block.Length)
            {
                for (int i = 0; i < block.Length; i++)
                    block[i] = password[index++ % password.Length];
                hash.AppendData(block);
            }

            byte[] ku = hash.GetHashAndReset();
            hash.AppendData(ku);
            hash.AppendData(engineId);
            hash.AppendData(ku);
            return hash.GetHashAndReset();
        }

        public byte[] ComputeHash(byte[] message, byte[] engineId)
        {
            using var hmac = IncrementalHash.CreateHMAC(_algorithm, PasswordToKey(_phrase, engineId));
            hmac.AppendData(message);
            return hmac.GetHashAndReset().Take(DigestLength).ToArray();
        }
    }

    public sealed class MD5AuthenticationProvider(OctetString phrase) : HashAuthenticationProvider(phrase, HashAlgorithmName.MD5, 12);

    public sealed class SHA1AuthenticationProvider(OctetString phrase) : HashAuthenticationProvider(phrase, HashAlgorithmName.SHA1, 12);

    public sealed class SHA256AuthenticationProvider(OctetString phrase) : HashAuthenticationProvider(phrase, HashAlgorithmName.SHA256, 24);

    public sealed class SHA384AuthenticationProvider(OctetString phrase) : HashAuthenticationProvider(phrase, HashAlgorithmName.SHA384, 32);

    public sealed class SHA512AuthenticationProvider(OctetString phrase) : HashAuthenticationProvider(phrase, HashAlgorithmName.SHA512, 48);
}
