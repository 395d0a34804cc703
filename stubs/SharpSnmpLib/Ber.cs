// Stands in for the SharpSnmpLib library: BER (X.690) encoding of the SNMP types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// Definite-length BER: a tag byte, the length (short form below 128, else 0x80 | count and the count's
    /// big-endian bytes) and the contents.
    /// </summary>
    internal static class Ber
    {
        public const byte Integer = 0x02, OctetString = 0x04, Null = 0x05, ObjectIdentifier = 0x06, SequenceTag = 0x30,
            IpAddress = 0x40, TimeTicks = 0x43, TrapV1Pdu = 0xA4, TrapV2Pdu = 0xA7;

        public static byte[] Tlv(byte tag, byte[] contents)
        {
            var ret = new MemoryStream();
            ret.WriteByte(tag);
            if (contents.Length < 0x80)
            {
                ret.WriteByte((byte)contents.Length);
            }
            else
            {
                var length = BitConverter.GetBytes(contents.Length).Reverse().SkipWhile(b => b == 0).ToArray();
                ret.WriteByte((byte)(0x80 | length.Length));
                ret.Write(length);
            }

            ret.Write(contents);
            return ret.ToArray();
        }

        public static byte[] Tlv(byte tag, IEnumerable<byte[]> parts) => Tlv(tag, parts.SelectMany(p => p).ToArray());

        public static byte[] Sequence(params byte[][] parts) => Tlv(SequenceTag, parts);

        /// <summary>
        /// Two's complement in the fewest bytes (a leading 0x00 or 0xFF only where the sign needs it).
        /// </summary>
        public static byte[] Int(long value, byte tag = Integer)
        {
            var bytes = BitConverter.GetBytes(value).Reverse().ToList();
            while (bytes.Count > 1 && ((bytes[0] == 0x00 && bytes[1] < 0x80) || (bytes[0] == 0xFF && bytes[1] >= 0x80)))
                bytes.RemoveAt(0);
            return Tlv(tag, bytes.ToArray());
        }
    }
}
