using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using MelneRio.SnmpClient;
using Xunit;

namespace Collector.Extras.Tests;

/// <summary>
/// 069's traps as a receiver sees them: a UDP listener on 127.0.0.1 takes the datagram and the test decodes its
/// BER (version, community, PDU, variable bindings) itself.
/// </summary>
public class SnmpClientTests
{
    /// <summary>
    /// Splits one level of BER type-length-value items. A length byte below 0x80 is the length
    /// itself. Otherwise its low seven bits say how many big-endian length bytes follow, e.g. 0x82
    /// 0x01 0x2C gives 300. Nested items are decoded by calling this again on a value.
    /// </summary>
    private static (byte Tag, byte[] Value)[] Decode(byte[] data)
    {
        var ret = new List<(byte, byte[])>();
        for (int pos = 0; pos < data.Length;)
        {
            byte tag = data[pos++];
            int length = data[pos++];
            if (length >= 0x80)
            {
                int count = length & 0x7F;
                length = 0;
                for (int i = 0; i < count; i++)
                    length = (length << 8) | data[pos++];
            }

            ret.Add((tag, data.Skip(pos).Take(length).ToArray()));
            pos += length;
        }

        return ret.ToArray();
    }

    /// <summary>
    /// Reads a big-endian two's-complement integer. The seed is -1 when the first byte's sign bit
    /// is set, e.g. {0x80} gives -128 and {0x00, 0x80} gives 128.
    /// </summary>
    private static long Int(byte[] value) => value.Aggregate((long)(sbyte)value[0] < 0 ? -1L : 0L, (n, b) => (n << 8) | b);

    /// <summary>
    /// The first byte holds the first two arcs as 40*X+Y, e.g. 0x2B gives 1.3. Later arcs are
    /// base-128, with the high bit marking that more bytes follow, e.g. 0x82 0x37 gives 311.
    /// </summary>
    private static string Oid(byte[] value)
    {
        var arcs = new List<long> { value[0] / 40, value[0] % 40 };
        long arc = 0;
        foreach (var b in value.Skip(1))
        {
            arc = (arc << 7) | (b & 0x7FL);
            if ((b & 0x80) == 0)
            {
                arcs.Add(arc);
                arc = 0;
            }
        }

        return string.Join(".", arcs);
    }

    private static (byte[] Datagram, int Port) Receive(Action<int> send)
    {
        // Port 0 lets the OS pick a free port, and the listener is bound before send runs so the
        // datagram cannot arrive early. The five-second timeout fails the test instead of hanging
        // when no trap arrives.
        using var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        listener.Client.ReceiveTimeout = 5000;
        int port = ((IPEndPoint)listener.Client.LocalEndPoint!).Port;
        send(port);
        var from = new IPEndPoint(IPAddress.Any, 0);
        return (listener.Receive(ref from), port);
    }

    private static SnmpPduCollection Variables()
    {
        var variables = new SnmpPduCollection();
        variables.AddString("1.3.6.1.4.1.44271.1.1", "Host esx01: CPU usage is 95%");
        variables.AddOid("1.3.6.1.4.1.44271.1.2", "1.3.6.1.4.1.44271.2.7");
        return variables;
    }

    [Fact]
    public void V2c_trap_reaches_a_listener_with_trap_oid_and_variables()
    {
        var (datagram, _) = Receive(port => new SnmpService().SendV2Trap("127.0.0.1", port, "public", "1.3.6.1.4.1.44271.0.5", Variables()));

        // The outer SEQUENCE holds the version (1 for v2c), the community and the PDU.
        var message = Decode(Decode(datagram).Single().Value);
        Assert.Equal(1, Int(message[0].Value));
        Assert.Equal("public", Encoding.UTF8.GetString(message[1].Value));
        Assert.Equal(0xA7, message[2].Tag);
        var pdu = Decode(message[2].Value);
        Assert.True(Int(pdu[0].Value) > 0);
        var bindings = Decode(pdu[3].Value).Select(b => Decode(b.Value)).ToArray();
        // A v2c trap starts with sysUpTime.0 (TimeTicks, tag 0x43) and snmpTrapOID.0, ahead of the
        // caller's variables.
        Assert.Equal(new[] { "1.3.6.1.2.1.1.3.0", "1.3.6.1.6.3.1.1.4.1.0", "1.3.6.1.4.1.44271.1.1", "1.3.6.1.4.1.44271.1.2" },
            bindings.Select(b => Oid(b[0].Value)));
        Assert.Equal(0x43, bindings[0][1].Tag);
        Assert.Equal("1.3.6.1.4.1.44271.0.5", Oid(bindings[1][1].Value));
        Assert.Equal("Host esx01: CPU usage is 95%", Encoding.UTF8.GetString(bindings[2][1].Value));
        Assert.Equal("1.3.6.1.4.1.44271.2.7", Oid(bindings[3][1].Value));
    }

    [Fact]
    public void V1_trap_carries_enterprise_agent_address_and_trap_codes()
    {
        var (datagram, _) = Receive(port => new SnmpService().SendV1Trap("127.0.0.1", port, "monitor", "1.3.6.1.4.1.44271", 6, 17, Variables()));

        var message = Decode(Decode(datagram).Single().Value);
        Assert.Equal(0, Int(message[0].Value));
        Assert.Equal("monitor", Encoding.UTF8.GetString(message[1].Value));
        Assert.Equal(0xA4, message[2].Tag);
        var pdu = Decode(message[2].Value);
        Assert.Equal("1.3.6.1.4.1.44271", Oid(pdu[0].Value));
        // Tag 0x40 is the IpAddress type, whose value is the four address bytes.
        Assert.Equal(0x40, pdu[1].Tag);
        Assert.Equal(new byte[] { 127, 0, 0, 1 }, pdu[1].Value);
        Assert.Equal(6, Int(pdu[2].Value));
        Assert.Equal(17, Int(pdu[3].Value));
        Assert.Equal(0x43, pdu[4].Tag);
        // In v1 the uptime and trap identity sit in PDU fields, so only the two caller variables
        // are bound.
        Assert.Equal(2, Decode(pdu[5].Value).Length);
    }

    [Fact]
    public void V3_trap_is_signed_with_the_localized_key_and_encrypted()
    {
        var (datagram, _) = Receive(port => new SnmpService().SendV3Trap("127.0.0.1", port, "000000000000000000000002", 5, 1234, "monitor",
            "1.3.6.1.4.1.44271.0.5", Variables(), 2 /* SHA-1 */, "maplesyrup", 2 /* AES-128 */, "privacy-phrase"));

        var message = Decode(Decode(datagram).Single().Value);
        Assert.Equal(3, Int(message[0].Value));
        var header = Decode(message[1].Value);
        // Flags 0x03 request both authentication and privacy, and security model 3 is USM.
        Assert.Equal(new byte[] { 0x03 }, header[2].Value);
        Assert.Equal(3, Int(header[3].Value));
        // The security parameters are an OCTET STRING wrapping the USM SEQUENCE, hence the two
        // decodes.
        var usm = Decode(Decode(message[2].Value).Single().Value);
        Assert.Equal(Convert.FromHexString("000000000000000000000002"), usm[0].Value);
        Assert.Equal((5L, 1234L, "monitor"), (Int(usm[1].Value), Int(usm[2].Value), Encoding.UTF8.GetString(usm[3].Value)));
        Assert.Equal(8, usm[5].Value.Length);
        // The scoped PDU is encrypted, so it appears only as an OCTET STRING.
        Assert.Equal(0x04, message[3].Tag);

        // RFC 3414 A.3.2: "maplesyrup" localized to engine 00..02 with SHA-1; HMAC-SHA-1-96 over the message with
        // zeros in place of the digest.
        var digest = usm[4].Value;
        // Twelve digest bytes are 24 hex digits. Zeroing them rebuilds the bytes the digest was
        // computed over.
        var zeroed = Convert.ToHexString(datagram).Replace(Convert.ToHexString(digest), new string('0', 24));
        // The HMAC is cut to its first 12 bytes (96 bits).
        var expected = HMACSHA1.HashData(Convert.FromHexString("6695febc9288e36282235fc7151f128497b38f3f"), Convert.FromHexString(zeroed)).Take(12);
        Assert.Equal(expected, digest);
    }
}
