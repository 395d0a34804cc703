// Stands in for the SharpSnmpLib library: the SNMP data types 069 sends and their BER encoding.
using System;
using System.Linq;
using System.Net;
using System.Text;

namespace Lextm.SharpSnmpLib
{
    public interface ISnmpData
    {
        byte[] ToBytes();
    }

    public sealed class OctetString : ISnmpData
    {
        private readonly byte[] _raw;

        public OctetString(byte[] raw) => _raw = raw ?? Array.Empty<byte>();

        public OctetString(string content) : this(content, Encoding.UTF8)
        {
        }

        public OctetString(string content, Encoding encoding) => _raw = encoding.GetBytes(content ?? "");

        public byte[] GetRaw() => (byte[])_raw.Clone();

        public byte[] ToBytes() => Ber.Tlv(Ber.OctetString, _raw);

        public override string ToString() => Encoding.UTF8.GetString(_raw);
    }

    /// <summary>
    /// A dotted identifier such as 1.3.6.1.4.1; it needs at least two arcs, the first 0 to 2.
    /// </summary>
    public sealed class ObjectIdentifier : ISnmpData
    {
        private readonly uint[] _arcs;

        public ObjectIdentifier(string dotted)
        {
            _arcs = (dotted ?? throw new ArgumentNullException(nameof(dotted))).Trim().TrimStart('.').Split('.').Select(uint.Parse).ToArray();
            if (_arcs.Length < 2 || _arcs[0] > 2 || (_arcs[0] < 2 && _arcs[1] > 39))
                throw new ArgumentException($"Not an object identifier: {dotted}", nameof(dotted));
        }

        public byte[] ToBytes()
        {
            var contents = new[] { _arcs[0] * 40 + _arcs[1] }.Concat(_arcs.Skip(2)).SelectMany(arc =>
            {
                // Base 128, most significant group first, bit 8 set on all but the last byte.
                var groups = new System.Collections.Generic.List<byte> { (byte)(arc & 0x7F) };
                for (arc >>= 7; arc > 0; arc >>= 7)
                    groups.Insert(0, (byte)(0x80 | (arc & 0x7F)));
                return groups;
            });
            return Ber.Tlv(Ber.ObjectIdentifier, contents.ToArray());
        }

        public override string ToString() => string.Join(".", _arcs);
    }

    public sealed class Integer32 : ISnmpData
    {
        public Integer32(int value) => ToInt32 = value;

        public int ToInt32 { get; }

        public byte[] ToBytes() => Ber.Int(ToInt32);
    }

    public sealed class TimeTicks : ISnmpData
    {
        public TimeTicks(uint value) => ToUInt32 = value;

        public uint ToUInt32 { get; }

        public byte[] ToBytes() => Ber.Int(ToUInt32, Ber.TimeTicks);
    }

    public sealed class IP : ISnmpData
    {
        private readonly IPAddress _address;

        public IP(IPAddress address) => _address = address;

        public byte[] ToBytes() => Ber.Tlv(Ber.IpAddress, _address.MapToIPv4().GetAddressBytes());
    }

    public sealed class Variable
    {
        public Variable(ObjectIdentifier id, ISnmpData data)
        {
            Id = id;
            Data = data;
        }

        public ObjectIdentifier Id { get; }

        public ISnmpData Data { get; }

        internal byte[] ToBytes() => Ber.Sequence(Id.ToBytes(), Data.ToBytes());
    }

    /// <summary>
    /// The generic-trap field of a v1 trap.
    /// </summary>
    public enum GenericCode
    {
        ColdStart = 0,
        WarmStart = 1,
        LinkDown = 2,
        LinkUp = 3,
        AuthenticationFailure = 4,
        EgpNeighborLoss = 5,
        EnterpriseSpecific = 6
    }

    /// <summary>
    /// The msgVersion field: 0 for v1, 1 for v2c, 3 for v3.
    /// </summary>
    public enum VersionCode
    {
        V1 = 0,
        V2 = 1,
        V3 = 3
    }

    /// <summary>
    /// Whether the DES (and triple DES) and AES privacy providers may be used; both are off until the
    /// program turns them on.
    /// </summary>
    public static class Helper
    {
        private static bool _desSupported;
        private static bool _aesSupported;

        public static bool DESSupported => _desSupported;

        public static bool AESSupported => _aesSupported;
    }
}
