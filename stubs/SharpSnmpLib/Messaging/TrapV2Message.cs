// Stands in for the SharpSnmpLib library: the SNMP v3 trap message with the user-based security model (RFC 3414).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Lextm.SharpSnmpLib.Security;

namespace Lextm.SharpSnmpLib.Messaging
{
    /// <summary>
    /// A v3 SNMPv2-Trap: Message { 3, HeaderData { msgID, maxSize, flags, 3 (USM) }, USM parameters
    /// { engineID, boots, time, user, authentication and privacy parameters }, ScopedPDU { engineID, "", PDU } },
    /// the scoped PDU encrypted by the privacy provider and the whole message signed by its authentication
    /// provider when they have keys.
    /// </summary>
    public sealed class TrapV2Message
    {
        private readonly byte[] _bytes;

        public TrapV2Message(VersionCode version, int messageId, int requestId, OctetString userName, ObjectIdentifier enterprise,
            uint time, IList<Variable> variables, IPrivacyProvider privacy, int maxMessageSize, OctetString engineId,
            int engineBoots, int engineTime)
        {
            if (version != VersionCode.V3)
                throw new ArgumentException("Only v3 messages carry the user-based security parameters", nameof(version));

            var auth = privacy.AuthenticationProvider;
            byte[] engine = engineId.GetRaw();
            byte[] scopedPdu = Ber.Sequence(engineId.ToBytes(), new OctetString("").ToBytes(), Messenger.TrapV2Pdu(requestId, enterprise, time, variables));
            byte[] encrypted = privacy.Encrypt(scopedPdu, engine, engineBoots, engineTime, out byte[] privacyParameters);
            byte flags = (byte)((auth.DigestLength > 0 ? 0x01 : 0) | (encrypted != null ? 0x02 : 0));

            byte[] usmPrefix = new[] { engineId.ToBytes(), Ber.Int(engineBoots), Ber.Int(engineTime), userName.ToBytes() }.SelectMany(b => b).ToArray();
            byte[] authParameters = new OctetString(new byte[auth.DigestLength]).ToBytes();
            byte[] privParameters = new OctetString(privacyParameters ?? Array.Empty<byte>()).ToBytes();
            byte[] usm = Ber.Sequence(usmPrefix, authParameters, privParameters);
            byte[] usmOctets = new OctetString(usm).ToBytes();
            byte[] versionBytes = Ber.Int((int)version);
            byte[] header = Ber.Sequence(Ber.Int(messageId), Ber.Int(maxMessageSize), new OctetString(new[] { flags }).ToBytes(), Ber.Int(3));
            byte[] data = encrypted != null ? new OctetString(encrypted).ToBytes() : scopedPdu;
            _bytes = Ber.Sequence(versionBytes, header, usmOctets, data);

            if (auth.DigestLength > 0)
            {
                // The digest is taken over the message with zeros in its place, then written there: after
                // the outer, the OCTET STRING's and the USM sequence's tag and length, the fields before it
                // and its own tag and length (2 bytes, digests being shorter than 128).
                int at = HeaderLength(_bytes.Length, versionBytes.Length + header.Length + usmOctets.Length + data.Length)
                         + versionBytes.Length + header.Length
                         + HeaderLength(usmOctets.Length, usm.Length)
                         + HeaderLength(usm.Length, usmPrefix.Length + authParameters.Length + privParameters.Length)
                         + usmPrefix.Length + 2;
                byte[] digest = auth.ComputeHash(_bytes, engine);
                Array.Copy(digest, 0, _bytes, at, digest.Length);
            }
        }

        private static int HeaderLength(int total, int contents) => total - contents;

        public byte[] ToBytes() => (byte[])_bytes.Clone();

        public void Send(EndPoint receiver) => Messenger.Send(receiver, _bytes);
    }
}
